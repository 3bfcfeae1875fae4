using System;
using System.Globalization;
using UnityEngine;

// A 2D Toolkit button as the scenes use it: pressed while active, it runs what it is bound to.
public class Button : MonoBehaviour {
	/// <summary>
	/// Set only by Press. Tap invokes it inside Engine.Frame, before that frame's Update calls.
	/// </summary>
	public Action press;
}

// Builds each level's objects in code, with the project's scripts and their inspector fields, as the
// Unity scene would; the scenes themselves are not part of this project.
public static class Scenes {

	/// <summary>
	/// Engine.Builder stays null until Scenes is first touched, which is why levels are loaded
	/// through Load here rather than straight through Engine.Load.
	/// </summary>
	static Scenes() {
		Engine.Builder = Build;
	}

	public static void Load(int level) {
		Engine.Load(level);
	}

	// Presses the active button of that name during one frame; false when there is none.
	public static bool Tap(string name) {
		// Find only sees objects active in the hierarchy, so a button whose object or parent is
		// hidden counts as absent and Tap returns false.
		GameObject o = GameObject.Find(name);
		Button button = o == null ? null : o.GetComponent<Button>();
		if (button == null)
			return false;
		// A level the press asks for through Application.LoadLevel is built at the end of this
		// same frame, so loadedLevel has already changed when Tap returns.
		Engine.Frame(button.press);
		return true;
	}

	public static void Show() {
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + F(Time.timeScale));
		foreach (GameObject o in Engine.objects) {
			if (!o.activeInHierarchy)
				continue;
			Vector3 p = o.transform.position;
			tk2dTextMesh text = o.GetComponent<tk2dTextMesh>();
			Console.WriteLine("  " + o.name + " [" + o.tag + "] (" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")" + (text == null ? "" : " \"" + text.text + "\""));
		}
	}

	/// <summary>
	/// Gives at most two decimals, no trailing zeros and a dot in any culture: 13.5f gives "13.5",
	/// -100f gives "-100" and 0.756f gives "0.76".
	/// </summary>
	static string F(float f) {
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static void Build(int level) {
		if (level == 0)
			Menu();
		else if (level == 1)
			Betting();
		else if (level == 2)
			Shop();
		else if (level == 3)
			Race();
	}

	/// <summary>
	/// The position is set after the parent, so x, y and z are offsets from that parent. Passing
	/// active false only clears this object's own flag; its children then count as inactive through
	/// activeInHierarchy.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		o.SetActive(active);
		return o;
	}

	static GameObject Press(string name, GameObject parent, Action press, bool active = true) {
		GameObject o = Make(name, parent, 0, 0, 0, active);
		o.AddComponent<Button>().press = press;
		return o;
	}

	static GameObject Send(string name, GameObject script, string method, GameObject parent = null, bool active = true) {
		// The lambda keeps the script object, not a component. SendMessage calls the parameterless
		// method of that name on each of the object's MonoBehaviours and logs when none has one.
		return Press(name, parent, () => script.SendMessage(method), active);
	}

	static void Text(string name) {
		Make(name).AddComponent<tk2dTextMesh>();
	}

	static GameObject Solid(GameObject o, float width, float height, float depth) {
		// Size is the full extent, centred on the object's world position. The engine raises
		// OnTriggerEnter for any two active colliders whose boxes meet on all three axes.
		o.AddComponent<Collider>().size = new Vector3(width, height, depth);
		return o;
	}

	static GameObject[] Riders() {
		GameObject[] riders = new GameObject[8];
		for (int i = 0; i < 8; i++)
			riders[i] = Make("Rider" + (i + 1), null, 0, 0, 0, i == 0);
		return riders;
	}

	static void Menu() {
		GameObject menu = Make("Menu");
		GameObject rateUs = Make("RateUs");
		menu.AddComponent<Controlls>().RateUs = rateUs;
		Press("Rate", null, () => rateUs.SetActive(true));
		// These three buttons sit under the panel, so they can be found and tapped only while it
		// is active.
		Send("RateUsBtn", menu, "RateUsBtn", rateUs);
		Send("Nobtnpress", menu, "Nobtnpress", rateUs);
		Send("SendEmail", menu, "SendEmail", rateUs);
		Send("Betting", menu, "BettingPlay");
		Send("Racing", menu, "RacingPlay");
		Make("Sweep").AddComponent<ParticleSystemScript>();
		Make("Store").AddComponent<SoomlaFoo>().purchaseIDs = new string[] {
			AppConstants.REMOVE_ADS, AppConstants.BUY_200_COINS, AppConstants.BUY_300_COINS, AppConstants.BUY_500_COINS, AppConstants.BUY_1000_COINS
		};
	}

	static void Betting() {
		GameObject screen = Make("Selection");
		SelectonScreen s = screen.AddComponent<SelectonScreen>();
		s.Rider = Riders();
		s.Helpscreen = Make("Helpscreen");
		s.firsthelp = Make("firsthelp", s.Helpscreen, 0, 0, 0, false);
		s.Secondhelp = Make("Secondhelp", s.Helpscreen, 0, 0, 0, false);
		s.thirdhelp = Make("thirdhelp", s.Helpscreen, 0, 0, 0, false);
		s.firsthelptext = Make("firsthelptext", s.Helpscreen, 0, 0, 0, false);
		s.Secondhelptext = Make("Secondhelptext", s.Helpscreen, 0, 0, 0, false);
		s.thirdhelptext = Make("thirdhelptext", s.Helpscreen, 0, 0, 0, false);
		Send("Firsthelpbtn", screen, "Firsthelpbtn", s.firsthelptext);
		Send("Secondhelpbtn", screen, "Secondhelpbtn", s.Secondhelptext);
		Send("thirdhelpbtn", screen, "thirdhelpbtn", s.thirdhelptext);
		s.nextbtn = Send("next", screen, "next");
		s.backbtn = Send("back", screen, "back", null, false);
		s.Race = Send("Race", screen, "Racebtn", null, false);
		s.purchasemoney = Make("purchasemoney");
		Send("Buy", screen, "Buy", s.purchasemoney);
		foreach (string handler in new string[] { "oneplus", "tenplus", "Max", "Clear", "win", "place", "Show", "backlevel" })
			Send(handler, screen, handler);
		s.pointLightArray = new GameObject[] { Make("Light1"), Make("Light2"), Make("Light3") };
		Text("Balance");
		Text("BetAmount");
		Text("PossibleAmountwin");
	}

	static void Shop() {
		GameObject screen = Make("Selection");
		SelectionRacescript s = screen.AddComponent<SelectionRacescript>();
		s.Rider = Riders();
		string[] buttons = { "buysecondgame", "buythird", "buyforth", "buyfifth", "buySixth", "buyseventh", "buyeight" };
		string[] purchases = { "secondpurchase", "thirdpurchase", "forthpurchase", "fifthpurchase", "sixthpurchases", "seventhpurchase", "eightpurchase" };
		// The two arrays pair by index, and button i sits under Rider[i + 1], so buysecondgame can
		// be found only while Rider2 is active.
		for (int i = 0; i < 7; i++)
			Send(buttons[i], screen, purchases[i], s.Rider[i + 1]);
		s.racebtnup = Send("racebtnup", screen, "Racebtn");
		s.nextbtn = Send("next", screen, "next");
		s.backbtn = Send("back", screen, "back", null, false);
		s.notenooughmoney = Make("notenooughmoney");
		s.purchasemoney = Make("purchasemoney");
		Text("Balance");
	}

	// The horses run along z from 0 to the finish line at 600; the track cameras ride with the
	// player's horse through the checkpoints at 150, 300 and 450 and the last one at the finish.
	static void Race() {
		GameObject board = Make("Board", null, 0, -100, 0);
		GameObject rider = null;
		for (int i = 1; i <= 8; i++) {
			// Horse i stands at x = 3i, from 3 to 24, with a 1 x 2 x 2 collider. Its marker on the
			// board is at y = -i.
			GameObject horse = Solid(Make("" + i, null, i * 3, 0, 0), 1, 2, 2);
			horse.tag = "Horse";
			horse.AddComponent<WayPoint>().patrolSpeed = 65;
			Make(i + "_wheel1", horse, 0, -1, 1).AddComponent<MonsterWheelRotation>();
			Make(i + "_wheel2", horse, 0, -1, -1).AddComponent<MonsterWheelRotation>();
			Make(i + "_pos", board, -2.5f, -i, 0);
			// Horse 1 is the default. The loop keeps running, so a HourseNumber from 2 to 8
			// replaces it, and any other value leaves horse 1 carrying the cameras.
			if (i == 1 || i == GameManager.Instance.HourseNumber)
				rider = horse;
		}
		// The line spans x -6.5 to 33.5, wide enough for every horse. Along z, a 2-deep horse
		// meets this 4-deep box once |600 - z| * 2 <= 6, that is from z 597.
		Solid(Make("Finish", null, 13.5f, 0, 600), 40, 10, 4).AddComponent<PostionCounter>();
		GameObject[] cams = new GameObject[5];
		string[] tags = { "MainCamera", "MainCamera1", "MainCamera2", "MainCamera3", "MainCamera4" };
		for (int i = 0; i < 5; i++) {
			// The cameras are children 3 above the rider, so they move with it. Their 1-high box,
			// from y 2.5 to 3.5, clears the horses' boxes but meets the 10-high checkpoints.
			cams[i] = Solid(Make("cam" + (i + 1), rider, 0, 3, 0), 1, 1, 1);
			cams[i].tag = tags[i];
		}
		GameObject finalCam = Make("FinalCam", null, 13.5f, 10, 600, false);
		float[] checkpoints = { 150, 300, 450, 600 };
		for (int i = 0; i < 4; i++) {
			CollideWithCamera c = Solid(Make("Checkpoint" + (i + 1), null, 13.5f, 0, checkpoints[i]), 40, 10, 4).AddComponent<CollideWithCamera>();
			c.cam1 = cams[0];
			c.cam2 = cams[1];
			c.cam3 = cams[2];
			c.cam4 = cams[3];
			c.cam5 = cams[4];
			c.FinalCam = finalCam;
		}
		Make("run").AddComponent<AudioSource>();
		// The HUD sits 200 below the track so that the needle and area colliders never meet a
		// horse, camera or line, since the engine tests every pair of colliders.
		GameObject hud = Make("Hud", null, 0, -200, 0);
		RaceHud raceHud = hud.AddComponent<RaceHud>();
		raceHud.wibar = Make("wibar", hud);
		GameObject bar = raceHud.bar = Make("bar", hud);
		// The needle at the bar's origin is 0.2 wide and each area is 1 wide, so they overlap only
		// when their x differ by at most 0.6. The areas at 2, 3 and 4 are all clear of the
		// starting needle.
		Solid(Make("needle", bar), 0.2f, 1, 1).AddComponent<RotateNeedle>();
		Solid(Make("yellowArea", bar, 2), 1, 1, 1);
		Solid(Make("greenArea", bar, 3), 1, 1, 1);
		Solid(Make("redArea", bar, 4), 1, 1, 1);
		raceHud.horserunbtn = Make("Runhorse", hud, 0, -2);
		raceHud.horserunbtn.tag = "2";
		Make("Door", null, 13.5f, 0, 0).AddComponent<Door>();
		ParticleSystemScript particles = Make("Particles").AddComponent<ParticleSystemScript>();
		particles.R_current_ParticleObj = Make("R_particle", null, 100, 20, 100);
		particles.L_current_ParticleObj = Make("L_particle", null, -70, 20, 100);
		particles.R2_current_ParticleObj = Make("R2_particle", null, 100, 20, 300);
		particles.L2_current_ParticleObj = Make("L2_particle", null, -70, 20, 300);
		particles.R3_current_ParticleObj = Make("R3_particle", null, 100, 20, 500);
		particles.L3_current_ParticleObj = Make("L3_particle", null, -70, 20, 500);
		GameObject result = Make("Result", null, 0, -300, 0);
		result.AddComponent<Controlls>().RateUs = Make("RateUs", result);
		Send("Replay", result, "Replay", result);
		Send("MainMenu", result, "MainMenu", result);
		Send("Play", result, "Play", result);
	}
}
