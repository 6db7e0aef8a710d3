/*
 * Tests of the level list, the race scene, its pause and quit menus, the choice of interstitial ad
 * and the garage camera, each starting from the state that Play resets. They drive the game with
 * Do commands ("frame", "load", "key", "touch" and button calls) and check printed lines,
 * PlayerPrefs keys and components found with Find. Race stores LevelNumber before loading
 * DemoScene, so scene setup reads the chosen level. Output is compared exactly wherever the order
 * of sounds and ad messages matters.
 */
using System.Linq;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Play {
	/// <summary>
	/// Line printed by each button press; expected outputs of button commands begin with it.
	/// </summary>
	const string Click = "sound started: button sound\n";

	[Fact]
	public void LevelListOpensTheLevelsUpToTheFurthestChosenAndLevelAllChoosesOne () {
		// After a frame lockCity follows LevelNumber, so 12 opens buttons 0 to 11 and shows locks
		// from index 12.
		PlayerPrefs.SetInt ("LevelNumber", 12);
		Do ("frame");
		LevelSelection levels = Find<LevelSelection> ();
		Assert.Equal (12, PlayerPrefs.GetInt ("lockCity"));
		for (int i = 0; i < 30; i++) {
			Assert.Equal (i < 12, levels.levelbtn[i].GetComponent<Button> ().interactable);
			Assert.Equal (i >= 12, levels.lockbtn[i].activeSelf);
		}
		// Choosing level 5 afterwards keeps lockCity at 12, the furthest level reached.
		Do ("LevelSelection.LevelAll 5");
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelNumber"));
		Do ("load PlayScreen", "frame");
		Assert.Equal (12, PlayerPrefs.GetInt ("lockCity"));
	}

	[Theory]
	[InlineData (8, 0f)]
	[InlineData (9, 0.33f)]
	[InlineData (17, 0.66f)]
	[InlineData (25, 1f)]
	public void LevelListScrollsToThePageOfTheFurthestLevel (int lockCity, float value) {
		PlayerPrefs.SetInt ("lockCity", lockCity);
		// Starting at 0.5, a value no case expects, proves that the frame set the scrollbar.
		Find<LevelSelection> ().Sbr.value = 0.5f;
		Do ("frame");
		// For example, lockCity 8 leaves the first page (0) and 9 moves to the second (0.33).
		Assert.Equal (value, Find<LevelSelection> ().Sbr.value);
	}

	[Fact]
	public void EachLevelShowsTheSpriteOfItsStars () {
		string[] sprites = { "NoStar", "OneStar", "TwoStar", "ThreeStar", "NoStar" };
		for (int round = 0; round < 5; round++) {
			// Level n gets (n + round) % 5 stars; a count of 4 shows NoStar, so in round 0 level 3
			// shows ThreeStar and level 4 shows NoStar.
			for (int level = 1; level <= 30; level++) PlayerPrefs.SetInt ("L" + level + "Star", (level + round) % 5);
			Do ("load PlayScreen", "frame");
			Image[] stars = Find<LevelSelection> ().LevelStar;
			Assert.Equal (Enumerable.Range (1, 30).Select (level => sprites[(level + round) % 5]), stars.Select (s => s.sprite.name));
		}
	}

	[Fact]
	public void RaceOpensTheChosenLevelWithItsSceneryAndTheSavedBikeColour () {
		PlayerPrefs.SetInt ("BusColour", 3);
		Race (15);
		Manage manage = Find<Manage> ();
		// Level numbers are one-based and the array is zero-based, so level 15 turns on only
		// level[14]; 15 uses Envr1 and 16 uses Envr2.
		Assert.Equal (new[] { 14 }, Enumerable.Range (0, 30).Where (i => manage.level[i].activeSelf));
		Assert.True (manage.Envr1.activeSelf);
		Assert.False (manage.Envr2.activeSelf);
		Assert.Equal (GarageTests.All (3), GarageTests.Paint (Find<ColorCycle> ()));
		Race (16);
		Assert.True (Find<Manage> ().level[15].activeSelf);
		Assert.False (Find<Manage> ().Envr1.activeSelf);
		Assert.True (Find<Manage> ().Envr2.activeSelf);
	}

	[Fact]
	public void RaceWithNoLevelChosenPrintsTheErrorAndRunsOn () {
		// Level 0 makes Manage.Awake throw, and the printed exception does not stop the banner or
		// the colour 0 paint.
		string shown = Race (0);
		Assert.Contains ("exception in Manage.Awake: IndexOutOfRangeException", shown);
		Assert.Contains ("AdMob: banner Banner at TOP_RIGHT", shown);
		Assert.Equal (GarageTests.All (0), GarageTests.Paint (Find<ColorCycle> ()));
	}

	[Fact]
	public void PauseStopsTimeAndShowsTheFirstReadyAdResumeGoesOn () {
		Assert.Contains ("AdMob: banner Banner at TOP_RIGHT", Race (1));
		PauseSetting pause = Find<PauseSetting> ();
		// With no ad ready the pause falls back to StartApp; each flag set after that adds a
		// network that wins over the last: AdMob, then Heyzap, then Unity Ads.
		Assert.Equal (Click + "StartApp: ad loaded\nStartApp: ad shown\n", Do ("PauseSetting.pause"));
		// Pause sets the time scale to 0.0000001, not zero.
		Assert.Equal (0.0000001f, Time.timeScale);
		Assert.True (pause.pauseCanvas.enabled);
		Assert.True (AudioListener.pause);
		Admob.Instance ().interstitialReady = true;
		Assert.Equal (Click + "AdMob: interstitial shown\nAdMob: interstitial loaded\n", Do ("PauseSetting.pause"));
		HZInterstitialAd.available = true;
		Assert.Equal (Click + "Heyzap: interstitial fetched\nHeyzap: interstitial shown\n", Do ("PauseSetting.pause"));
		Advertisement.ready = true;
		Assert.Equal (Click + "Unity Ads: interstitial shown\n", Do ("PauseSetting.pause"));
		Assert.Equal (Click, Do ("PauseSetting.Resume"));
		Assert.Equal (1f, Time.timeScale);
		Assert.False (pause.pauseCanvas.enabled);
		Assert.False (AudioListener.pause);
		Assert.Equal ("sound started: bell\n", Do ("PauseSetting.BellBTN"));
		// With SoundOnOff set to 1, Resume leaves the audio paused.
		PlayerPrefs.SetInt ("SoundOnOff", 1);
		Do ("PauseSetting.pause", "PauseSetting.Resume");
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void RestartReloadsTheRaceAtFullSpeed () {
		Race (1);
		Do ("PauseSetting.pause", "PauseSetting.Restart");
		// Restart shows the loading panel and restores full speed; the scene itself reloads on the
		// next frame.
		Assert.True (Find<PauseSetting> ().EndingLoading.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("scene loaded: DemoScene", Do ("frame"));
		Assert.False (Find<PauseSetting> ().EndingLoading.activeSelf);
	}

	[Theory]
	[InlineData ("PauseSetting.MainMenu")]
	[InlineData ("PauseSetting.YesBtn")]
	public void MainMenuAndQuitYesGoToLoadingAndAskToDestroyTheBackground (string button) {
		Race (1);
		Do ("PauseSetting.pause", button);
		// Both buttons set DestroyBackground and restore time and audio before Loading appears on
		// the next frame.
		Assert.Equal (1, PlayerPrefs.GetInt ("DestroyBackground"));
		Assert.False (AudioListener.pause);
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("scene loaded: Loading", Do ("frame"));
		PlayerPrefs.SetInt ("SoundOnOff", 1);
		Race (1);
		Do ("PauseSetting.pause", button);
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void EscapeInTheRaceOpensTheQuitPromptAndNoClosesIt () {
		Race (1);
		PauseSetting pause = Find<PauseSetting> ();
		// Escape is read during a frame and opens QuitCanvas with time slowed as in pause.
		Do ("key escape", "frame");
		Assert.True (pause.QuitCanvas.enabled);
		Assert.Equal (0.0000001f, Time.timeScale);
		Assert.Equal (Click, Do ("PauseSetting.NoBtn"));
		Assert.False (pause.QuitCanvas.enabled);
		Assert.Equal (1f, Time.timeScale);
		PlayerPrefs.SetInt ("SoundOnOff", 1);
		Do ("key escape", "frame", "PauseSetting.NoBtn");
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void NextLevelGoesBackToTheLevelListOnce () {
		Race (1);
		// NextLevel takes two frames to reach PlayScreen and opens the level canvas; a later plain
		// load shows the start canvas again.
		Assert.Contains ("scene loaded: PlayScreen", Do ("PauseSetting.NextLevel", "frame", "frame"));
		PlayScreen menu = Find<PlayScreen> ();
		Assert.True (menu.LevelCanvas.enabled);
		Assert.False (menu.StartCanvas.enabled);
		Do ("load PlayScreen", "frame");
		Assert.False (Find<PlayScreen> ().LevelCanvas.enabled);
		Assert.True (Find<PlayScreen> ().StartCanvas.enabled);
	}

	[Fact]
	public void AimTurnsToTheNearestCubeElseToTheBusStop () {
		Race (1);
		Assert.Equal ("(0.00, 45.00, 0.00)", Find<Aim> ().transform.eulerAngles.ToString ());
		Race (2);
		Assert.Equal ("(0.00, 270.00, 0.00)", Find<Aim> ().transform.eulerAngles.ToString ());
	}

	[Fact]
	public void GarageCameraOrbitsTheBikeFromItsStartingAnglesWithinItsPitchLimits () {
		Do ("frame");
		Transform camera = Find<AnotherCamera> ().transform;
		// A drag of (10, 0) gives pitch 20 and yaw 50 at distance 10 (-7.20² + 3.42² + -6.04² ≈
		// 100).
		Do ("touch 10 0", "frame");
		Assert.Equal ("(20.00, 50.00, 0.00)", camera.eulerAngles.ToString ());
		Assert.Equal ("(-7.20, 3.42, -6.04)", camera.position.ToString ());
		// A drag of -10 on y raises the pitch from 20 to 44.
		Do ("touch 0 -10", "frame");
		Assert.Equal ("(44.00, 50.00, 0.00)", camera.eulerAngles.ToString ());
		Assert.Equal (100f, camera.position.sqrMagnitude, 3);
		// Pitch stops at 80 going up and at 340 (-20) going down.
		Do ("touch 0 -100", "frame");
		Assert.Equal (80f, camera.eulerAngles.x, 3);
		Do ("touch 0 500", "frame", "frame");
		Assert.Equal (340f, camera.eulerAngles.x, 3);
	}
}
