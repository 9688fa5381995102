/*
 * xUnit tests that drive the game's scripts through Scenes.Load and Program.Command, then check
 * visibility, Button and Text state, player prefs and captured console output. Console,
 * PlayerPrefs, Time, SceneManager and several game counters are static, which is why parallel runs
 * are disabled. The constructor resets the prefs and the store and redirects Console into a
 * per-test log. Static values it does not reset, such as adsCounter and NitrousCount, are set by
 * the tests that depend on them. Helpers look objects up with Scenes.Find, which also sees
 * inactive ones.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test loads the scene that its feature starts in, as the example builds it, and types its presses.
/// </summary>
public class GameTests {
	/// <summary>
	/// Collects every Console line of one test, including ad, url and store prints.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	public GameTests () {
		// Only the in-memory dictionary is replaced, so playerprefs.txt stays untouched because
		// the tests never call Save.
		PlayerPrefs.DeleteAll ();
		IAPManager.instance.paid = false;
		Console.SetOut (log);
	}

	/// <summary>
	/// Loads the scene directly instead of reaching it through the menus. Every command except quit
	/// and wait then runs one frame.
	/// </summary>
	static void Start (string scene, params string[] commands) {
		Scenes.Load (scene);
		Do (commands);
	}

	static void Do (params string[] commands) {
		foreach (string command in commands)
			Program.Command (command);
	}

	/// <summary>
	/// Active in hierarchy, so a child of a hidden parent counts as hidden. An unknown name throws.
	/// </summary>
	static bool Shown (string name) {
		return Scenes.Find (name).activeInHierarchy;
	}

	/// <summary>
	/// Names of the children whose own flag is on, in creation order, for example "Car2" when only
	/// the second car is active.
	/// </summary>
	static string ShownIn (string parent) {
		Transform transform = Scenes.Find (parent).transform;
		return string.Join (" ", Enumerable.Range (0, transform.childCount).Select (transform.GetChild).Where (c => c.gameObject.activeSelf).Select (c => c.gameObject.name));
	}

	static string Text (string name) {
		return Scenes.Find (name).GetComponent<Text> ().text;
	}

	static bool Interactable (string name) {
		return Scenes.Find (name).GetComponent<Button> ().interactable;
	}

	string[] Ads () {
		// Ad lines other than banner show and hide, trimmed so a carriage return from the newline
		// does not break equality.
		return log.ToString ().Split ('\n').Where (l => l.StartsWith ("[ad]") && !l.Contains ("banner")).Select (l => l.Trim ()).ToArray ();
	}

	// Main menu

	[Fact]
	public void MenuShowsBannerAndRemoveAdsButtonOnlyWhileAdsAreOn () {
		// With ShowAds unset it reads as 0, and the test expects the banner shown and the
		// remove-ads button visible. With 1 it expects the banner hidden and the button gone.
		Start ("MainMenu");
		Assert.Contains ("[ad] AdMob banner shown", log.ToString ());
		Assert.True (Shown ("purchasesButton"));
		PlayerPrefs.SetInt ("ShowAds", 1);
		Start ("MainMenu");
		Assert.Contains ("[ad] AdMob banner hidden", log.ToString ());
		Assert.False (Shown ("purchasesButton"));
	}

	[Fact]
	public void PlayLoadsCarSelectionAfterThreeSecondsWithAnInterstitial () {
		// After the play press, its own frame plus the 20 frames of wait 2.5 bring scaled time
		// 2.625 s past the press. Wait 0.5 adds 4 frames, reaching 3.125 s.
		Start ("MainMenu", "play", "wait 2.5");
		Assert.True (Shown ("Loading"));
		Assert.Equal ("MainMenu", SceneManager.loadedScene);
		Assert.Empty (Ads ());
		Do ("wait 0.5");
		Assert.Equal ("CarSelection", SceneManager.loadedScene);
		Assert.Equal (new[] { "[ad] AdMob interstitial" }, Ads ());
	}

	[Fact]
	public void SoundButtonsMuteAndUnmute () {
		// Command names are public method names of a scene script, matched with exact case.
		Start ("MainMenu", "SoundOn");
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Shown ("SoundOFF") && !Shown ("SoundON"));
		Do ("SoundOFfBtn");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Shown ("SoundON") && !Shown ("SoundOFF"));
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheirPages () {
		Start ("MainMenu", "RateUS", "more");
		Assert.Contains ("[url] https://play.google.com/store/apps/details?id=com.example.cargame", log.ToString ());
		Assert.Contains ("[url] https://play.google.com/store/apps/developer?id=Sample+Dev+Gamma", log.ToString ());
	}

	[Fact]
	public void RemoveAdsKeepsAdsUnlessTheStoreAnswersPaid () {
		// With the store unpaid, BuyNoAd calls AdsNotPurchased and ShowAds stays 0. Once paid is
		// set, remove_ads is expected to store 1.
		Start ("MainMenu", "Show_Dialog", "Removeads");
		Assert.False (Shown ("Buy_Dialog"));
		Assert.True (Shown ("Dialog_AdsNotPurchased") && Shown ("purchasesButton"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ShowAds"));
		IAPManager.instance.paid = true;
		Do ("Show_Dialog", "Removeads");
		Assert.Equal (1, PlayerPrefs.GetInt ("ShowAds"));
		Assert.True (Shown ("Dialog_AdsPurchased"));
		Assert.False (Shown ("purchasesButton"));
		Do ("Show_Dialog", "Close_Dialogs");
		Assert.False (Shown ("Dialog_AdsPurchased") || Shown ("Dialog_AdsNotPurchased") || Shown ("Buy_Dialog"));
	}

	[Fact]
	public void FirstLaunchSetsItsFlagsOnce () {
		Start ("MainMenu");
		Assert.Equal (1, PlayerPrefs.GetInt ("isFirstTime"));
		Assert.Equal (1, PlayerPrefs.GetInt ("removeAds"));
		PlayerPrefs.SetInt ("removeAds", 0);
		// A second load leaves the changed removeAds at 0 instead of setting it to 1 again.
		Start ("MainMenu");
		Assert.Equal (0, PlayerPrefs.GetInt ("removeAds"));
	}

	// Car selection

	[Fact]
	public void CarArrowsShowOneCarAtATime () {
		// Walks forward to Car10 and back to Car1. AssertCar checks that exactly one car is active
		// and that each arrow hides at its end.
		Start ("CarSelection");
		for (int car = 1; car <= 10; car++) {
			if (car > 1)
				Do ("NextBtn");
			AssertCar (car);
		}
		for (int car = 9; car >= 1; car--) {
			Do ("PreviousBtn");
			AssertCar (car);
		}
	}

	static void AssertCar (int car) {
		Assert.Equal ("Car" + car, ShownIn ("Cars"));
		Assert.Equal (car > 1, Shown ("Previous"));
		Assert.Equal (car < 10, Shown ("Next"));
	}

	[Fact]
	public void PlayNextSavesTheCarAndBackReturnsToTheMenu () {
		Start ("CarSelection", "NextBtn", "NextBtn", "PlayNextBtn");
		// ActiveBike is zero-based: two presses from Car1 reach Car3 and store 2, just as 6 later
		// shows Car7.
		Assert.Equal (2, PlayerPrefs.GetInt ("ActiveBike"));
		Assert.Equal ("EnvironmentScene", SceneManager.loadedScene);
		Start ("CarSelection", "BackBtn");
		Assert.Equal ("MainMenu", SceneManager.loadedScene);
	}

	// Environment selection

	[Fact]
	public void SavedUnlocksAndCoinsShowOnStart () {
		PlayerPrefs.SetInt ("Environment2", 1);
		// Only the value 1 unlocks, so Environment3 set to 2 keeps Rain locked and Lock3 shown.
		PlayerPrefs.SetInt ("Environment3", 2);
		PlayerPrefs.SetInt ("TotalCoins", 700);
		Start ("EnvironmentScene");
		Assert.Equal ("700", Text ("CoinsText"));
		Assert.True (Interactable ("Snow") && Interactable ("Desert"));
		Assert.False (Scenes.Find ("Lock1").activeSelf || Scenes.Find ("Lock2").activeSelf);
		Assert.False (Interactable ("Rain"));
		Assert.True (Scenes.Find ("Lock3").activeSelf);
	}

	[Fact]
	public void PurchasesSpendThePriceOrShowInsufficientCoins () {
		Start ("EnvironmentScene");
		int purchase = 1;
		foreach (string environment in new[] { "Snow", "Desert", "Rain" }) {
			// Purchase n costs n × 10000. One coin short leaves the total and the lock in place,
			// while the exact price spends the total to 0.
			int price = purchase * 10000;
			PlayerPrefs.SetInt ("TotalCoins", price - 1);
			Do ("Purchase" + purchase);
			Assert.True (Shown ("InsufficientCoinsText"));
			Assert.Equal (price - 1, PlayerPrefs.GetInt ("TotalCoins"));
			Assert.False (Interactable (environment));
			// Hidden by hand so the next check shows whether the paid press brings it back.
			Scenes.Find ("InsufficientCoinsText").SetActive (false);
			PlayerPrefs.SetInt ("TotalCoins", price);
			Do ("Purchase" + purchase);
			Assert.False (Shown ("InsufficientCoinsText"));
			Assert.Equal ("0", Text ("CoinsText"));
			Assert.True (Interactable (environment));
			Assert.False (Scenes.Find ("Lock" + purchase).activeSelf);
			// The pre-increment inside this assert also moves purchase on to the next environment.
			Assert.Equal (1, PlayerPrefs.GetInt ("Environment" + ++purchase));
		}
		Scenes.Find ("SorryBox").SetActive (true);
		Scenes.Find ("SuccessBox").SetActive (true);
		Do ("OKBtn", "OkSuccess");
		Assert.False (Shown ("SorryBox") || Shown ("SuccessBox"));
	}

	[Fact]
	public void EnvironmentArrowsStopAtTheEndsAndStepBackFromTheLast () {
		// Btn_Left is off at Village and Btn_Right is off at Rain. Stepping back from Rain turns
		// both on.
		Start ("EnvironmentScene");
		Assert.False (Interactable ("Btn_Left"));
		Do ("Next_Scene", "Next_Scene", "Next_Scene");
		Assert.Equal ("Rain", ShownIn ("All_Scenes"));
		Assert.False (Interactable ("Btn_Right"));
		Do ("Previous_Scene");
		Assert.Equal ("Desert", ShownIn ("All_Scenes"));
		Assert.True (Interactable ("Btn_Left") && Interactable ("Btn_Right"));
		Do ("Next_Scene", "Previous_Scene", "Previous_Scene", "Previous_Scene");
		Assert.Equal ("Village", ShownIn ("All_Scenes"));
		Assert.False (Interactable ("Btn_Left"));
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelsAndBackShowsAnInterstitial () {
		foreach (string level in new[] { "Village", "Desert", "Snow", "Rain" }) {
			// Each level button loads the scene named after it.
			Start ("EnvironmentScene", level + "Btn");
			Assert.Equal (level, SceneManager.loadedScene);
		}
		Start ("EnvironmentScene", "BackBtn");
		Assert.Equal ("CarSelection", SceneManager.loadedScene);
		Assert.Equal (new[] { "[ad] AdMob interstitial" }, Ads ());
	}

	// Level

	[Fact]
	public void LevelShowsTheSavedCar () {
		PlayerPrefs.SetInt ("ActiveBike", 6);
		Start ("Rain");
		Assert.Equal ("Car7", ShownIn ("Cars"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt () {
		// ResumeBtn must restore timeScale 1, since as a static a 0 would carry into later tests
		// and freeze their time.
		Start ("Village", "PauseBtn");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shown ("PausePanel"));
		Do ("ResumeBtn");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("PausePanel"));
	}

	[Fact]
	public void ExitAndReplayRotateTheAdsUnlessAdsAreRemoved () {
		// The rotation starts from 0 here: Unity video, AdMob, Chartboost, then Unity again. With
		// ShowAds 1, no further ads are logged, so the count stays at 4.
		GamePlayButtonsScript.adsCounter = 0;
		Start ("Village", "ExitBtn");
		Assert.Equal ("MainMenu", SceneManager.loadedScene);
		Start ("Village", "ReplayBtn");
		Assert.Equal ("EnvironmentScene", SceneManager.loadedScene);
		Start ("Village", "ExitBtn");
		Start ("Village", "ReplayBtn");
		Assert.Equal (new[] { "[ad] Unity Ads video", "[ad] AdMob interstitial", "[ad] Chartboost interstitial", "[ad] Unity Ads video" }, Ads ());
		PlayerPrefs.SetInt ("ShowAds", 1);
		Start ("Village", "ExitBtn");
		Start ("Village", "ReplayBtn");
		Assert.Equal (4, Ads ().Length);
		Start ("Village", "MainMenuBtn");
		Assert.Equal ("MainMenu", SceneManager.loadedScene);
	}

	[Fact]
	public void CameraSwitchesBetweenTheMainCameraAndTheOthers () {
		// The first press shows cammain alone. The second hides it and shows cam1 to cam10.
		Start ("Village", "Camera");
		Assert.True (Shown ("cammain"));
		Assert.All (Enumerable.Range (1, 10), i => Assert.False (Shown ("cam" + i)));
		Do ("Camera");
		Assert.False (Shown ("cammain"));
		Assert.All (Enumerable.Range (1, 10), i => Assert.True (Shown ("cam" + i)));
	}

	[Fact]
	public void CloseCallsFillTheGaugeToOneHundredAndAwardLongPasses () {
		// From 98, pass 20 adds one to reach 99 with no award. Pass 21 reaches 100 and pass 5
		// leaves it capped there, and after these the award message is shown.
		NitrousIndicator.NitrousCount = 98;
		Start ("Village", "pass 20");
		Assert.Equal (99, NitrousIndicator.NitrousCount);
		Assert.False (Shown ("CoinAwardMessage"));
		Do ("pass 21", "pass 5");
		Assert.Equal (100, NitrousIndicator.NitrousCount);
		Assert.True (Shown ("CoinAwardMessage"));
	}

	[Fact]
	public void GameOverShowsTheRunAndKeepsTheBestDistance () {
		PlayerPrefs.SetInt ("TotalCoins", 500);
		PlayerPrefs.SetFloat ("BestDistance", 100);
		// "over" sets the static run figures and activates GameOverPanel, whose script gets Start
		// and Update on that command's frame. The total shows 500, not 512, and 99.5 under the
		// best of 100 keeps NewStriker hidden.
		Start ("Village", "over 12 99.5");
		Assert.Equal (new[] { "12", "500", "99.5", "100" }, new[] { "LevelCoins", "TotalCoins", "LevelDistance", "BestDistance" }.Select (Text));
		Assert.False (Shown ("NewStriker"));
		// 150.6 beats the best, so it is saved exactly and shown rounded to 151.
		Start ("Village", "over 3 150.6");
		Assert.True (Shown ("NewStriker"));
		Assert.Equal (150.6f, PlayerPrefs.GetFloat ("BestDistance", 0));
		Assert.Equal ("151", Text ("BestDistance"));
	}
}
