/*
 * Checks the menu scene's screens and banners, the quit prompt, the sound toggle, the music, the
 * store links and the way into the race. Each command's printed lines are compared with exact
 * expected text. Shown lists the enabled canvases by name, so a test can assert which screen is up
 * after each step. Do, Find and Race come from the Play base class.
 */
using System.Linq;
using admob;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	/// <summary>
	/// Every menu button sounds first, so each button's expected output begins with this line.
	/// </summary>
	const string Click = "sound started: button sound\n";

	static string Shown () {
		PlayScreen m = Find<PlayScreen> ();
		return string.Join (",", new[] { m.StartCanvas, m.TruckCanvas, m.LevelCanvas, m.QuitCanvas, m.LoadingCanvas }.Where (c => c.enabled).Select (c => c.name));
	}

	[Fact]
	public void MenuOpensOnStartAndItsButtonsGoBetweenScreensWithEachScreensBanner () {
		// The first frame runs Start, and the first line it prints is the start screen's banner.
		Assert.Equal ("AdMob: banner MediumRectangle at BOTTOM_RIGHT", Do ("frame").Split ('\n')[0]);
		Assert.Equal ("Start", Shown ());
		Assert.Equal (Click + "AdMob: banner Banner at TOP_RIGHT\n", Do ("PlayScreen.play"));
		Assert.Equal ("Truck", Shown ());
		Assert.Equal (Click + "AdMob: banner MediumRectangle at BOTTOM_RIGHT\n", Do ("PlayScreen.Select"));
		Assert.Equal ("Level", Shown ());
		Assert.Equal (Click + "AdMob: banner Banner at TOP_RIGHT\n", Do ("PlayScreen.LevelbackBtn"));
		Assert.Equal ("Truck", Shown ());
		Assert.Equal (Click + "AdMob: banner MediumRectangle at BOTTOM_RIGHT\n", Do ("PlayScreen.TruckbackBtn"));
		Assert.Equal ("Start", Shown ());
	}

	[Fact]
	public void EscapeOpensTheQuitPromptNoGoesBackAndYesQuits () {
		Do ("frame", "PlayScreen.Select");
		// The banner is printed on the frame that sees escape. The quit canvas is checked only
		// after one more frame.
		Assert.Contains ("AdMob: banner Banner at TOP_RIGHT", Do ("key escape", "frame"));
		Do ("frame");
		Assert.Equal ("Quit", Shown ());
		Assert.Equal (Click + "AdMob: banner MediumRectangle at BOTTOM_RIGHT\n", Do ("PlayScreen.NoBtn"));
		Assert.Equal ("Start", Shown ());
		Assert.Equal (Click + "quit\n", Do ("PlayScreen.YesBtn"));
	}

	[Fact]
	public void SoundToggleTurnsSoundOffWithoutAClickAndOnWithOne () {
		Do ("frame");
		PlayScreen menu = Find<PlayScreen> ();
		// With sound off, no button sound is printed, not even for the toggle itself. Switching
		// sound back on prints one.
		Assert.DoesNotContain ("button sound", Do ("PlayScreen.soud", "PlayScreen.play"));
		Assert.False (menu.soundon.activeSelf);
		Assert.True (menu.soundoff.activeSelf);
		Assert.True (AudioListener.pause);
		// SoundOnOff stores 1 for off and 0 for on.
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOnOff"));
		Assert.Equal (Click, Do ("PlayScreen.soud"));
		Assert.True (menu.soundon.activeSelf);
		Assert.False (menu.soundoff.activeSelf);
		Assert.False (AudioListener.pause);
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOnOff"));
	}

	[Fact]
	public void StoredSoundSettingIsAppliedWhenTheMenuAndTheRaceStart () {
		PlayerPrefs.SetInt ("SoundOnOff", 1);
		Do ("frame");
		Assert.True (Find<PlayScreen> ().soundoff.activeSelf);
		Assert.True (AudioListener.pause);
		// pause is cleared by hand, so the race scene must set it again from the stored 1.
		AudioListener.pause = false;
		Race (1);
		Assert.True (AudioListener.pause);
		PlayerPrefs.SetInt ("SoundOnOff", 0);
		Race (1);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void MusicPlaysWithSoundOnAndStopsWithItOff () {
		Assert.Contains ("sound started: music", Do ("frame"));
		// The music starts once and is not restarted on later frames.
		Assert.DoesNotContain ("music", Do ("frame"));
		Assert.Contains ("sound stopped: music", Do ("PlayScreen.soud", "frame"));
		Assert.Contains ("sound started: music", Do ("PlayScreen.soud", "frame"));
	}

	[Fact]
	public void RateAndMoreGamesOpenTheStoreFromTheMenuAndThePauseMenu () {
		const string Rate = "URL opened: https://play.google.com/store/apps/details?id=com.example.cycle.racing.mania.free.apps\n";
		Do ("frame");
		Assert.Equal (Click + Rate, Do ("PlayScreen.Rate"));
		Assert.Equal (Click + "URL opened: https://play.google.com/store/apps/developer?id=ZenlaLio\n", Do ("PlayScreen.MoreGames"));
		Race (1);
		Assert.Equal (Click + Rate, Do ("PauseSetting.Rate"));
	}

	[Fact]
	public void GameLoadsTheRaceAfterAnInterstitialUnderTheTopBanner () {
		PlayerPrefs.SetInt ("LevelNumber", 1);
		Do ("frame");
		// With no AdMob interstitial ready, StartApp's ad is shown and an AdMob one is loaded. The
		// second Game shows that one and loads the next.
		Assert.Equal ("StartApp: ad loaded\nStartApp: ad shown\nAdMob: interstitial loaded\nAdMob: banner MediumRectangle at TOP_CENTER\n", Do ("PlayScreen.Game"));
		Assert.True (Find<PlayScreen> ().LoadingCanvas.enabled);
		Assert.Contains ("scene loaded: DemoScene", Do ("frame"));
		Do ("load PlayScreen", "frame");
		Assert.Equal ("AdMob: interstitial shown\nAdMob: interstitial loaded\nAdMob: banner MediumRectangle at TOP_CENTER\n", Do ("PlayScreen.Game"));
	}

	[Fact]
	public void RemovedAdsShowNoAdAnywhere () {
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		PlayerPrefs.SetInt ("LevelNumber", 1);
		// The interstitial is marked ready, so ADSUNLOCK is the only thing left that can keep it
		// from being shown.
		Admob.Instance ().interstitialReady = true;
		// These commands walk every menu screen, the quit prompt, the race load and the pause
		// menu, so any ad call along the way would appear in the output.
		string shown = Do ("frame", "PlayScreen.play", "PlayScreen.Select", "PlayScreen.LevelbackBtn", "PlayScreen.TruckbackBtn",
			"key escape", "frame", "PlayScreen.NoBtn", "PlayScreen.Game", "frame", "frame", "PauseSetting.pause");
		Assert.Contains ("scene loaded: DemoScene", shown);
		Assert.DoesNotContain ("AdMob", shown);
		Assert.DoesNotContain ("StartApp", shown);
	}
}
