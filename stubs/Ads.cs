// Stand-ins for the ad SDKs that the scripts call (Unity Ads, Heyzap, AdMob, StartApp), not the SDKs: no ad
// network is reached, and each prints a line for what it loads or shows. Nothing is ready until it is loaded.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>Whether an interstitial is ready; only a test sets it.</summary>
		public static bool ready;
		/// <summary>How the player ends the next rewarded video; it ends Finished unless chosen otherwise.</summary>
		public static ShowResult nextResult = ShowResult.Finished;

		public static bool IsReady () { return ready; }
		public static void Show () { Engine.Log ("Unity Ads: interstitial shown"); }
		public static void Show (string zoneId, ShowOptions options) {
			ShowResult result = nextResult;
			nextResult = ShowResult.Finished;
			Engine.Log ("Unity Ads: video " + zoneId + " shown, " + result);
			options.resultCallback (result);
		}
	}
}

namespace Heyzap {

	public static class HZInterstitialAd {
		/// <summary>Whether an interstitial is available; only a test sets it.</summary>
		public static bool available;

		public static bool IsAvailable () { return available; }
		public static void fetch () { UnityEngine.Engine.Log ("Heyzap: interstitial fetched"); }
		public static void show () { UnityEngine.Engine.Log ("Heyzap: interstitial shown"); }
	}
}

namespace admob {

	public enum AdSize { Banner, MediumRectangle }
	public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_RIGHT }

	public class Admob {
		static readonly Admob instance = new Admob ();
		/// <summary>Set by loadInterstitial, cleared by showInterstitial.</summary>
		public bool interstitialReady;

		public static Admob Instance () { return instance; }
		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName) {
			UnityEngine.Engine.Log ("AdMob: banner " + size + " at " + position);
		}
		public bool isInterstitialReady () { return interstitialReady; }
		public void loadInterstitial () {
			interstitialReady = true;
			UnityEngine.Engine.Log ("AdMob: interstitial loaded");
		}
		public void showInterstitial () {
			interstitialReady = false;
			UnityEngine.Engine.Log ("AdMob: interstitial shown");
		}
	}
}

namespace StartApp {

	public static class StartAppWrapper {
		public static void loadAd () { UnityEngine.Engine.Log ("StartApp: ad loaded"); }
		public static void showAd () { UnityEngine.Engine.Log ("StartApp: ad shown"); }
	}
}
