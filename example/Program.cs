/*
 * Runs the example as a console host. Level 0 is built first. Then each input line is echoed after
 * "> ", and its first word picks an action on Scenes, Engine or PlayerPrefs, until standard input
 * ends.
 */
using System;
using System.Globalization;
using UnityEngine;

// Plays the host's part: one command a line on standard input, starting in level 0.
public static class Program {

	public static void Main() {
		Scenes.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			Console.WriteLine("> " + line.Trim());
			switch (words[0]) {
			case "load":
				Scenes.Load(int.Parse(arg));
				break;
			case "tap":
				if (!Scenes.Tap(arg))
					Console.WriteLine(arg + " is not there");
				break;
			case "wait":
				Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "pause":
				Engine.Pause(true);
				break;
			case "resume":
				Engine.Pause(false);
				break;
			case "show":
				Scenes.Show();
				break;
			case "pref":
				// A value saved as a string prints as it is. An int key makes GetString return the
				// null default, so HasKey then picks GetInt over "(not set)".
				Console.WriteLine(arg + " = " + (PlayerPrefs.GetString(arg, null) ?? (PlayerPrefs.HasKey(arg) ? "" + PlayerPrefs.GetInt(arg) : "(not set)")));
				break;
			case "":
				break;
			default:
				Console.WriteLine("commands: load N, tap NAME, wait S, pause, resume, show, pref KEY");
				break;
			}
		}
	}
}
