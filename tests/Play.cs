using System;
using System.IO;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts the example's game from a clean state and plays it with the example's commands.</summary>
public abstract class Play : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected Play () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		AudioListener.pause = false;
		PauseSetting.levelbool = false;
		Advertisement.ready = false;
		Advertisement.nextResult = ShowResult.Finished;
		HZInterstitialAd.available = false;
		Admob.Instance ().interstitialReady = false;
		Engine.Keys.Clear ();
		Engine.Touches.Clear ();
		Console.SetOut (output);
		Host.Start ();
	}

	public void Dispose () { Console.SetOut (console); }

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Do (params string[] commands) {
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands) Host.Run (command);
		return output.ToString ();
	}

	protected static T Find<T> () where T : Component { return UnityEngine.Object.FindObjectOfType<T> (); }

	/// <summary>Enters the race at that level, started.</summary>
	protected string Race (int level) {
		PlayerPrefs.SetInt ("LevelNumber", level);
		return Do ("load DemoScene", "frame");
	}
}
