/*
 * Checks the menu scene's garage through player commands: stepping through the four colours, which
 * of them are locked and what they cost, saving the chosen colour, buying with coins, and earning
 * coins from rewarded videos. Each test drives the game with Do and reads script fields found with
 * Find, both inherited from Play, together with PlayerPrefs. Paint turns the bike's materials back
 * into colour indexes, so one five-number array states the paint of every part.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : Play {
	const string Purchase = "UnityAdsRewardedButton.Purchased";

	/// <summary>The colour index that each of the five bike parts shows, -1 for none of the four.</summary>
	internal static int[] Paint (dynamic bike) {
		// Each part's material is looked up in its own colour set by reference. Tyres are read
		// from slot 1 and the other parts from slot 0.
		return new int[] {
			Array.IndexOf (bike.colour, bike.TrainBody.GetComponent<Renderer> ().materials[0]),
			Array.IndexOf (bike.colourCycle, bike.BodyCycle.GetComponent<Renderer> ().materials[0]),
			Array.IndexOf (bike.colourCycle2, bike.BodyCycle2.GetComponent<Renderer> ().materials[0]),
			Array.IndexOf (bike.colourFrontTyre, bike.FrontTyre.GetComponent<Renderer> ().materials[1]),
			Array.IndexOf (bike.colourbackTyre, bike.backTyre.GetComponent<Renderer> ().materials[1]) };
	}

	internal static int[] All (int colour) { return Enumerable.Repeat (colour, 5).ToArray (); }

	[Fact]
	public void ClrAndClrBackStepThroughTheFourColoursOnAllFivePartsWithEachLockedColoursPrice () {
		Do ("frame");
		ClrScript garage = Find<ClrScript> ();
		Assert.Equal (All (0), Paint (garage));
		foreach (string step in new[] { "clr", "clr", "clr", "clr", "clrBack", "clrBack", "clrBack", "clrBack" }) {
			// clr adds 1 and clrBack adds 3, both modulo 4, so clrBack steps one back. From 0,
			// four clr steps give 1, 2, 3, 0, and four clrBack steps then give 3, 2, 1, 0.
			int colour = (Paint (garage)[0] + (step == "clr" ? 1 : 3)) % 4;
			Do ("ClrScript." + step);
			Assert.Equal (All (colour), Paint (garage));
			Assert.Equal (colour > 0, garage.PurchaseBtn.activeSelf);
			// The price is the colour index times 10,000, so colour 2 shows "20,000".
			if (colour > 0) Assert.Equal (colour + "0,000", garage.TruckPrice.text);
		}
	}

	[Fact]
	public void LockedColourKeepsTheSavedColourAndAnUnlockedOneIsSaved () {
		// With colour 2 bought and saved, colours 1 and 3 stay locked. Stepping onto either must
		// leave BusColour at the value saved before that step.
		PlayerPrefs.SetInt ("clr2", 1);
		PlayerPrefs.SetInt ("BusColour", 2);
		Do ("frame");
		ClrScript garage = Find<ClrScript> ();
		foreach (string step in new[] { "clr", "clr", "clr", "clr", "clrBack", "clrBack", "clrBack", "clrBack" }) {
			int saved = PlayerPrefs.GetInt ("BusColour");
			Do ("ClrScript." + step);
			int colour = Paint (garage)[0];
			bool locked = colour == 1 || colour == 3;
			Assert.Equal (!locked, garage.SelectBtn.activeSelf);
			Assert.Equal (locked ? saved : colour, PlayerPrefs.GetInt ("BusColour"));
		}
	}

	[Fact]
	public void SavedColourComesBackAtStartAndAnUnknownOneKeepsThePartsOwnPaint () {
		PlayerPrefs.SetInt ("BusColour", 2);
		Do ("frame");
		Assert.Equal (All (2), Paint (Find<ClrScript> ()));
		Assert.True (Find<ClrScript> ().SelectBtn.activeSelf);
		PlayerPrefs.SetInt ("BusColour", 4);
		Do ("load PlayScreen", "frame", "ClrScript.clr", "ClrScript.clrBack");
		Assert.Equal (All (-1), Paint (Find<ClrScript> ()));
	}

	[Fact]
	public void PurchaseWithEnoughCoinsUnlocksTheShownColourAndTakesItsPrice () {
		// 24 finished videos at 500 coins each give 12,000 coins. Buying colour 1 for 10,000
		// leaves the 2,000 checked below.
		Do (new[] { "frame" }.Concat (Enumerable.Repeat ("UnityAdsRewardedButton.AdVidShow", 24)).ToArray ());
		Do ("ClrScript.clr", "frame", Purchase);
		ClrScript garage = Find<ClrScript> ();
		Assert.Equal (1, PlayerPrefs.GetInt ("clr1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BusColour"));
		Assert.Equal (2000, PlayerPrefs.GetInt ("Coin"));
		Assert.False (garage.PurchaseBtn.activeSelf);
		Assert.True (garage.SelectBtn.activeSelf);
		// Two more clr steps reach colour 3, priced 30,000, which 2,000 coins cannot buy.
		Do ("ClrScript.clr", "ClrScript.clr", "frame", Purchase);
		Assert.Equal (0, PlayerPrefs.GetInt ("clr3"));
		Assert.Equal (2000, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal ("30,000 Coins Required,\n Get More Coins by Pressing Plus Button on Top Right", Find<UnityAdsRewardedButton> ().UnityVideoMsg.text);
	}

	[Fact]
	public void PurchaseWithTooFewCoinsShowsWhatItNeedsForTwoSecondsAndNothingOnTheFirstColour () {
		UnityEngine.UI.Text message = Find<UnityAdsRewardedButton> ().UnityVideoMsg;
		Do ("frame");
		string prefs = string.Join (",", PlayerPrefs.All);
		Do (Purchase);
		Assert.False (message.enabled);
		Assert.Equal (prefs, string.Join (",", PlayerPrefs.All));
		Do ("ClrScript.clr", "ClrScript.clr", "frame", Purchase);
		Assert.Equal ("20,000 Coins Required,\n Get More Coins by Pressing Plus Button on Top Right", message.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("clr2"));
		// At 0.125 s a frame, 15 frames after the purchase make 1.875 s, so the message still
		// shows. The 16th frame reaches the 2-second mark.
		Do ("frame 15");
		Assert.True (message.enabled);
		Do ("frame");
		Assert.False (message.enabled);
	}

	[Fact]
	public void FinishedVideoAddsCoinsAndShowsTheRewardForASecond () {
		UnityEngine.UI.Text message = Find<UnityAdsRewardedButton> ().UnityVideoMsg;
		Do ("frame", "UnityAdsRewardedButton.AdVidShow", "frame");
		Assert.Equal (500, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal ("500", Find<ClrScript> ().CurrentCoins.text);
		Assert.Equal ("You are Rewarded with 500 Coins", message.text);
		// Counting from the video, the next frame plus these six make 0.875 s, so the message
		// still shows. One more frame reaches 1 s.
		Do ("frame 6");
		Assert.True (message.enabled);
		Do ("frame");
		Assert.False (message.enabled);
	}

	[Theory]
	[InlineData ("skipped", "Video Skipped")]
	[InlineData ("failed", "Video Failed! No Internet Connection")]
	public void SkippedOrFailedVideoShowsItsMessageAndPurchaseUntilAdback (string end, string text) {
		UnityAdsRewardedButton video = Find<UnityAdsRewardedButton> ();
		Do ("frame", "ad " + end, "UnityAdsRewardedButton.AdVidShow");
		Assert.Equal (text, video.UnityVideoMsg.text);
		Assert.True (video.UnityVideoMsg.enabled);
		Assert.True (video.PurchaseBtn.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Coin"));
		// Adback is expected to undo what the unfinished video showed, hiding the message and the
		// purchase button again.
		Do ("UnityAdsRewardedButton.Adback");
		Assert.False (video.PurchaseBtn.activeSelf);
		Assert.False (video.UnityVideoMsg.enabled);
	}
}
