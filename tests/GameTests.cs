using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The engine stand-in and GameManager are static, so the tests run one at a time; each sets the
// saved values and flags that it depends on.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {

	public static string Text(string name) {
		// Find sees only active objects, so a hidden or absent name throws here instead of
		// returning a text.
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	// What the game printed and logged while the action ran.
	public static string Output(Action action) {
		StringWriter output = new StringWriter();
		TextWriter stdout = Console.Out, stderr = Console.Error;
		Console.SetOut(output);
		Console.SetError(output);
		try {
			action();
		} finally {
			Console.SetOut(stdout);
			Console.SetError(stderr);
		}
		return output.ToString();
	}

	public static void Betting(int balance, bool helpDone) {
		PlayerPrefs.SetInt("Balacne", balance);
		GameManager.Instance.IsfirstTimesel = !helpDone;
		Scenes.Load(1);
		Engine.Frame();
	}
}

public class BettingScreenTests {

	[Fact]
	public void HelpThenStakeAndBetTypeSetTheTextsAndRaceOpensTheRace() {
		Play.Betting(50, false);
		foreach (string button in new string[] { "Firsthelpbtn", "Secondhelpbtn", "thirdhelpbtn", "tenplus", "oneplus", "place", "next" })
			Assert.True(Scenes.Tap(button), button);
		// A stake of 10 + 1 = 11 leaves 50 - 11 = 39, and with place chosen the possible win shows
		// 33, three times the stake.
		Assert.Equal(new string[] { "39", "11", "33" }, new string[] { Play.Text("Balance"), Play.Text("BetAmount"), Play.Text("PossibleAmountwin") });
		Assert.DoesNotContain("ExitGame", Play.Output(() => Engine.Pause(false)));
		Assert.Contains("ExitGame", Play.Output(() => Engine.Pause(true)));
		Assert.True(Scenes.Tap("Race"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(2, GameManager.Instance.HourseNumber);
		Assert.Equal(11, GameManager.Instance.loseamount);
	}

	[Fact]
	public void EveryButtonDoesNothingBeforeTheHelpIsFinished() {
		Play.Betting(50, false);
		// Cleared after loading so that the later check shows the win button left it untouched.
		GameManager.Instance.winselect = false;
		foreach (string button in new string[] { "next", "oneplus", "tenplus", "Max", "Clear", "win", "place", "Show", "backlevel" })
			Assert.True(Scenes.Tap(button), button);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("50", Play.Text("Balance"));
		Assert.Equal("0", Play.Text("BetAmount"));
		Assert.False(GameManager.Instance.winselect);
		// Rider2 is still hidden, so next did not move on to the second horse.
		Assert.Null(GameObject.Find("Rider2"));
	}

	[Fact]
	public void StakeLargerThanTheBalanceIsRefusedAndClearGivesItBack() {
		Play.Betting(15, true);
		Scenes.Tap("Max");
		Assert.Equal("15", Play.Text("Balance"));
		// Max left the balance of 15 untouched, while a stake of 10 fits and leaves 5.
		Scenes.Tap("tenplus");
		Assert.Equal("5", Play.Text("Balance"));
		Scenes.Tap("Clear");
		Assert.Equal("15", Play.Text("Balance"));
		Assert.Equal("0", Play.Text("BetAmount"));
	}

	[Fact]
	public void BuyAddsOneHundredOnlyWhenTheBalanceIsZero() {
		Play.Betting(0, true);
		Assert.True(Scenes.Tap("Buy"));
		Assert.Equal("100", Play.Text("Balance"));
		Assert.Null(GameObject.Find("purchasemoney"));
		// The Buy button sits under purchasemoney, which is now hidden, so Tap can no longer reach
		// it. The message goes straight to the screen script inside a frame instead.
		Engine.Frame(() => GameObject.Find("Selection").SendMessage("Buy"));
		Assert.Equal("100", Play.Text("Balance"));
	}

	[Fact]
	public void BackRefundsTheStake() {
		Play.Betting(50, true);
		Scenes.Tap("tenplus");
		Scenes.Tap("backlevel");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(50, PlayerPrefs.GetInt("Balacne"));
	}

	[Fact]
	public void TheLightsLightOneASecondInTurn() {
		Play.Betting(50, true);
		foreach (string light in new string[] { "Light2", "Light3", "Light1" }) {
			// Run counts one second of game time, however many frames that takes.
			Engine.Run(1);
			Assert.Equal(new string[] { light }, new string[] { "Light1", "Light2", "Light3" }.Where(l => GameObject.Find(l) != null));
		}
	}
}

public class HorseShopTests {

	[Fact]
	public void BuyingALockedHorseUnlocksItSavesItAndTakesItsPrice() {
		PlayerPrefs.SetInt("Balacne", 250);
		PlayerPrefs.SetString("secondhorse", "");
		Scenes.Load(2);
		Scenes.Tap("next");
		// One next shows Rider2, which has buysecondgame under it; the race button stays hidden
		// while that horse is locked.
		Assert.Null(GameObject.Find("racebtnup"));
		Assert.True(Scenes.Tap("buysecondgame"));
		Assert.Equal("true", PlayerPrefs.GetString("secondhorse"));
		// 250 - 100, so the second horse costs 100 here.
		Assert.Equal(150, PlayerPrefs.GetInt("Balacne"));
		Assert.Equal("150", Play.Text("Balance"));
		Assert.NotNull(GameObject.Find("racebtnup"));
		Assert.Null(GameObject.Find("buysecondgame"));
		Assert.DoesNotContain("ExitGame", Play.Output(() => Engine.Pause(false)));
		Assert.Contains("ExitGame", Play.Output(() => Engine.Pause(true)));
	}

	[Fact]
	public void WithoutEnoughBalanceTheHorseIsRefusedAndTheNoticeGoesAfterASecond() {
		PlayerPrefs.SetInt("Balacne", 150);
		PlayerPrefs.SetString("thirdhorse", "");
		string log = Play.Output(() => {
			Scenes.Load(2);
			Scenes.Tap("next");
			Scenes.Tap("next");
			Scenes.Tap("buythird");
			Assert.NotNull(GameObject.Find("notenooughmoney"));
			Assert.Equal(150, PlayerPrefs.GetInt("Balacne"));
			Assert.Equal("", PlayerPrefs.GetString("thirdhorse"));
			Engine.Run(1);
			Assert.Null(GameObject.Find("notenooughmoney"));
		});
		// That text is what the engine logs when an InvokeRepeating target has no method of that
		// name.
		Assert.DoesNotContain("couldn't be called", log);
	}
}

public class RaceTests {

	[Fact]
	public void TheRaceReachesTheFinishWithTheMarkersInCrossingOrder() {
		// Expected board x of the markers for first to eighth place, about 0.54 apart.
		float[] slots = { -1.93f, -1.39f, -0.86f, -0.32f, 0.22f, 0.76f, 1.29f, 1.83f };
		GameManager.Instance.isracingmood = false;
		List<string> crossed = new List<string>();
		string log = Play.Output(() => {
			Scenes.Load(3);
			// Time.time is the engine clock, so this runs 30 seconds of game time whatever the
			// time scale.
			float end = Time.time + 30;
			while (Time.time < end) {
				Engine.Frame();
				// z 597 is where a horse's 2-deep collider first meets the finish line's 4-deep
				// one at z 600. A horse therefore counts as crossed in the frame its trigger can
				// fire.
				crossed.AddRange(Enumerable.Range(1, 8).Select(i => "" + i).Where(n => !crossed.Contains(n) && GameObject.Find(n).transform.position.z >= 597));
			}
		});
		Assert.Equal(8, crossed.Count);
		for (int i = 0; i < 8; i++)
			Assert.Equal(slots[i], GameObject.Find(crossed[i] + "_pos").transform.localPosition.x, 2);
		Assert.NotNull(GameObject.Find("FinalCam"));
		Assert.Equal(0.3f, Time.timeScale);
		Assert.Null(GameObject.Find("wibar"));
		Assert.Null(GameObject.Find("bar"));
		Assert.Null(GameObject.Find("Runhorse"));
		Assert.DoesNotContain("Exception", log);
	}

	[Fact]
	public void TheNeedleTurnsRunhorseOnlyOverAnArea() {
		Scenes.Load(3);
		Engine.Frame();
		Assert.Equal("2", GameObject.Find("Runhorse").tag);
		// The needle starts at x 0, at least 2 from every area, so nothing overlaps until it is
		// put on greenArea, where the 0.2-wide and 1-wide boxes meet.
		GameObject.Find("needle").transform.localPosition = GameObject.Find("greenArea").transform.localPosition;
		Engine.Frame();
		Assert.Equal("1", GameObject.Find("Runhorse").tag);
	}

	[Fact]
	public void InRacingModeTheChosenHorseKeepsItsSpeed() {
		GameManager.Instance.isracingmood = true;
		GameManager.Instance.HourseNumber = 3;
		Scenes.Load(3);
		Engine.Run(12);
		WayPoint[] horses = Enumerable.Range(1, 8).Select(i => GameObject.Find("" + i).GetComponent<WayPoint>()).ToArray();
		Assert.Equal(65, horses[2].patrolSpeed);
		Assert.Contains(horses, h => h.patrolSpeed != 65);
	}
}

public class MenuTests {

	[Fact]
	public void MenuAndResultButtons() {
		// Each tap that loads a level builds it within the same frame, so the next tap already
		// finds the new level's buttons.
		Scenes.Load(0);
		Scenes.Tap("Racing");
		Assert.Equal(2, Application.loadedLevel);
		Scenes.Load(3);
		Scenes.Tap("Play");
		Assert.Equal(2, Application.loadedLevel);
		Scenes.Load(0);
		Scenes.Tap("Betting");
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Load(3);
		Scenes.Tap("Replay");
		Assert.Equal(3, Application.loadedLevel);
		// Set by hand so the check below shows that MainMenu puts timeScale back to 1.
		Time.timeScale = 0.3f;
		Scenes.Tap("MainMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Scenes.Tap("Rate");
		// \r is removed so the line end printed by Console.WriteLine compares alike on every
		// platform.
		Assert.Contains("OpenURL mailto:support@studio.example?subject=Feeback&body=\n", Play.Output(() => Scenes.Tap("SendEmail")).Replace("\r", ""));
		Assert.Null(GameObject.Find("RateUs"));
		Scenes.Tap("Rate");
		Scenes.Tap("Nobtnpress");
		Engine.Run(1);
		Assert.Equal(10f, GameObject.Find("RateUs").transform.localPosition.x);
	}

	[Fact]
	public void TheMainMenuSweepStaysWithinItsRange() {
		Scenes.Load(0);
		List<float> xs = new List<float>();
		float end = Time.time + 30;
		while (Time.time < end) {
			Engine.Frame();
			xs.Add(GameObject.Find("Sweep").transform.position.x);
		}
		Assert.InRange(xs.Min(), -10f, 60f);
		Assert.InRange(xs.Max(), -10f, 60f);
		Assert.True(xs.Max() - xs.Min() > 60);
	}
}

public class PurchaseTests {

	[Fact]
	public void RemoveAdsSavesTheFlagAndACoinPackAddsToTheBalance() {
		// StoreEvents fields are static and survive between tests. Clearing this one means the
		// handler called below is the one set while level 0 loads.
		StoreEvents.OnMarketPurchase = null;
		PlayerPrefsX.SetBool(AppConstants.REMOVE_ADS, false);
		PlayerPrefs.SetInt("Balacne", 50);
		Scenes.Load(0);
		StoreEvents.OnMarketPurchase(SoomlaTest.goods[0], "", new Dictionary<string, string>());
		Assert.True(PlayerPrefsX.GetBool(AppConstants.REMOVE_ADS));
		StoreEvents.OnMarketPurchase(SoomlaTest.goods[1], "", new Dictionary<string, string>());
		Assert.Equal(250, PlayerPrefs.GetInt("Balacne"));
		Scenes.Load(1);
		Engine.Frame();
		Assert.Equal("250", Play.Text("Balance"));
	}

	[Fact]
	public void AMissingKeyGivesTheDefault() {
		Assert.True(PlayerPrefsX.GetBool("never saved", true));
	}
}
