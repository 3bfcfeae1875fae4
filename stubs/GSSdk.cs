// Stand-in for the GSSdk ad and analytics service: it prints what it was asked and shows nothing.
using System;

public class GSSdk {
	public static readonly GSSdk Instance = new GSSdk();

	public void ShowSequence(int sequence) { Console.WriteLine("GSSdk ShowSequence " + sequence); }
	public void HideBanner() { Console.WriteLine("GSSdk HideBanner"); }
	public void LogScreen(string screen) { Console.WriteLine("GSSdk LogScreen " + screen); }
	public void LogEvent(string category, string action, string label, int value) {
		Console.WriteLine("GSSdk LogEvent " + category + ", " + action + ", " + label + ", " + value);
	}
}
