// The engine's host part: builds the game's scenes in code and wires the scripts' fields as the editor
// would, then plays them from a player's commands. Art is placeholder: materials and sprites are empty
// named objects.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host {
	// The four colours of each bike part, shared by the garage and the race.
	static readonly Material[] body = Colours ("body"), cycle = Colours ("cycle"), cycle2 = Colours ("cycle2"),
		frontTyre = Colours ("front tyre"), backTyre = Colours ("back tyre");

	public static void Start () {
		// The array order gives the build indexes, so SceneManager.LoadScene(1) reaches DemoScene.
		// Loading's builder is empty, so loading that scene leaves no objects at all.
		Engine.Scenes = new (string, Action)[] { ("PlayScreen", PlayScreenScene), ("DemoScene", DemoScene), ("Loading", () => { }) };
		// Load builds PlayScreen and runs Awake on its scripts straight away. Start and Update
		// wait for the first frame.
		Engine.Load ("PlayScreen");
	}

	static void PlayScreenScene () {
		PlayScreen menu = Make<PlayScreen> ("PlayScreen");
		menu.StartCanvas = Canvas ("Start");
		menu.TruckCanvas = Canvas ("Truck");
		menu.LevelCanvas = Canvas ("Level");
		menu.QuitCanvas = Canvas ("Quit");
		menu.LoadingCanvas = Canvas ("Loading");
		menu.button = Make<AudioSource> ("button sound");
		menu.soundon = Make ("sound on icon");
		menu.soundoff = Make ("sound off icon");
		Make<AudioSource> ("music").gameObject.AddComponent<BackAudio> ();

		ClrScript garage = Make<ClrScript> ("ClrScript");
		Bike (garage);
		garage.PurchaseBtn = Make ("Purchase");
		garage.SelectBtn = Make ("Select");
		garage.CurrentCoins = Make<Text> ("coins");
		garage.TruckPrice = Make<Text> ("price");
		UnityAdsRewardedButton video = Make<UnityAdsRewardedButton> ("UnityAdsRewardedButton");
		// The rewarded-video script is handed the garage's own button objects and body colour set,
		// not copies, so a change made by either script shows on the same pair of buttons.
		video.PurchaseBtn = garage.PurchaseBtn;
		video.SelectBtn = garage.SelectBtn;
		video.colour = body;
		video.TrainBody = garage.TrainBody;
		video.UnityVideoMsg = Make<Text> ("message");
		video.UnityVideoMsg.enabled = false;

		AnotherCamera orbit = Make<AnotherCamera> ("Camera");
		orbit.target = garage.TrainBody.transform;
		// Looks down at the bike from 20 degrees above, at the orbit's distance.
		orbit.transform.rotation = Quaternion.Euler (20f, 0f, 0f);
		// A rotation of 20 degrees about x takes (0, 0, -d) to (0, d·sin 20°, -d·cos 20°). For
		// example, a distance of 10 places the camera at about (0, 3.42, -9.40).
		orbit.transform.position = orbit.transform.rotation * new Vector3 (0f, 0f, -orbit.distance);

		LevelSelection levels = Make<LevelSelection> ("LevelSelection");
		// Every level button starts not interactable.
		levels.levelbtn = Levels (i => {
			Button b = Make<Button> ("level button " + i);
			b.interactable = false;
			return b.gameObject;
		});
		levels.lockbtn = Levels (i => Make ("lock " + i));
		levels.LevelStar = Levels (i => Make<Image> ("stars " + i));
		levels.Sbr = Make<Scrollbar> ("scrollbar");
		levels.NoStar = new Sprite { name = "NoStar" };
		levels.OneStar = new Sprite { name = "OneStar" };
		levels.TwoStar = new Sprite { name = "TwoStar" };
		levels.ThreeStar = new Sprite { name = "ThreeStar" };
	}

	static void DemoScene () {
		Manage manage = Make<Manage> ("Manage");
		// The two environments and all 30 levels start inactive. Their children are then inactive
		// in hierarchy, so tag searches skip them and their scripts are not woken until a script
		// activates the parent.
		manage.Envr1 = Make ("Envr1", false);
		manage.Envr2 = Make ("Envr2", false);
		manage.level = Levels (i => Make ("level " + i, false));
		// Level 1 has cubes and a bus stop nearer than both; level 2 only a bus stop.
		Put (manage.level[0], "far cube", "Cubes", new Vector3 (0f, 0f, 20f));
		// Put sets world positions, because this Transform never offsets a child by its parent.
		// That puts the near cube about 7.07 from the origin, the far cube 20 and the first bus
		// stop 2.
		Put (manage.level[0], "near cube", "Cubes", new Vector3 (5f, 0f, 5f));
		Put (manage.level[0], "bus stop 1", "busstop", new Vector3 (0f, 0f, -2f));
		Put (manage.level[1], "bus stop 2", "busstop", new Vector3 (-5f, 0f, 0f));

		Bike (Make<ColorCycle> ("ColorCycle"));

		PauseSetting pause = Make<PauseSetting> ("PauseSetting");
		pause.pauseCanvas = Canvas ("Pause");
		pause.QuitCanvas = Canvas ("Quit");
		pause.button = Make<AudioSource> ("button sound");
		pause.Bell = Make<AudioSource> ("bell");
		pause.EndingLoading = Make ("EndingLoading", false);

		Make<Aim> ("Aim");
	}

	/// <summary>
	/// An inactive object's scripts are left out of Engine.Live, so they are neither woken, started
	/// nor updated.
	/// </summary>
	static GameObject Make (string name, bool active = true) {
		GameObject o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// The GameObject constructor registers the new object in Engine.Objects and makes it active. T
	/// becomes its second component, after the Transform.
	/// </summary>
	static T Make<T> (string name) where T : Component, new() { return new GameObject (name).AddComponent<T> (); }

	static Canvas Canvas (string name) {
		Canvas canvas = Make<Canvas> (name);
		// Every canvas starts hidden, so no screen shows until a script enables one.
		canvas.enabled = false;
		return canvas;
	}

	/// <summary>
	/// make is called with 1 to 30 in order, so index 0 holds level 1 and index i-1 holds level i.
	/// </summary>
	static T[] Levels<T> (Func<int, T> make) { return Enumerable.Range (1, 30).Select (make).ToArray (); }

	static Material[] Colours (string part) {
		// Indexes 0 to 3 give the four colours, named for example "body colour 2".
		return Enumerable.Range (0, 4).Select (i => new Material { name = part + " colour " + i }).ToArray ();
	}

	/// <summary>The five bike parts with their colours, wired by field name into ClrScript or ColorCycle.</summary>
	static void Bike (MonoBehaviour script) {
		// slots is the number of material slots on the part's renderer. The tyres get two, and the
		// tests read a tyre's colour from slot 1 and every other part's colour from slot 0.
		var parts = new (string part, string colours, Material[] set, int slots)[] {
			("TrainBody", "colour", body, 1), ("BodyCycle", "colourCycle", cycle, 1), ("BodyCycle2", "colourCycle2", cycle2, 1),
			("FrontTyre", "colourFrontTyre", frontTyre, 2), ("backTyre", "colourbackTyre", backTyre, 2) };
		foreach (var p in parts) {
			Renderer renderer = Make<Renderer> (p.part);
			// Each renderer gets its own placeholder materials, none taken from the colour set, so
			// its colour index stays -1 until a script paints the part.
			renderer.materials = Enumerable.Range (0, p.slots).Select (i => new Material { name = p.part + " " + i }).ToArray ();
			// Fields are looked up by exact public name. If a script lacks one of these fields,
			// GetField returns null and SetValue throws.
			script.GetType ().GetField (p.part).SetValue (script, renderer.gameObject);
			script.GetType ().GetField (p.colours).SetValue (script, p.set);
		}
	}

	static void Put (GameObject level, string name, string tag, Vector3 position) {
		GameObject o = Make (name);
		o.tag = tag;
		o.transform.position = position;
		// Once parented, the object is inactive in hierarchy whenever its level is, which hides it
		// from FindGameObjectsWithTag.
		o.transform.parent = level.transform;
	}

	/// <summary>Carries out one line of the player's input.</summary>
	public static void Run (string line) {
		// Words are split on runs of spaces. A command given without its argument throws, and the
		// Engine.Guard in Program prints the exception.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "key": Engine.Keys.Add (w[1]); break;
		case "touch":
			// Each touch command adds one Moved touch. Keys and touches last only for the next
			// frame, which clears them.
			Engine.Touches.Add (new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (float.Parse (w[1]), float.Parse (w[2])) });
			break;
		case "frame":
			// "frame" alone runs one frame and "frame 15" runs fifteen. A count of 0 or less runs
			// none.
			for (int n = w.Length > 1 ? int.Parse (w[1]) : 1; n > 0; n--) Engine.Frame ();
			break;
		case "load": Engine.Load (w[1]); break;
		// The parse ignores case, so "ad skipped" gives Skipped. The ad stub returns to Finished
		// after one video.
		case "ad": Advertisement.nextResult = (ShowResult)Enum.Parse (typeof (ShowResult), w[1], true); break;
		case "state": State (); break;
		// Any other first word is taken as Script.Method.
		default: Click (w); break;
		}
	}

	/// <summary>Calls a public method of a script in the loaded scene, as its button would.</summary>
	static void Click (string[] w) {
		string[] call = w[0].Split ('.');
		// Scripts are matched by type name among those on active objects. When two scripts share a
		// type, the first one found is used.
		MonoBehaviour script = Engine.Live ().FirstOrDefault (s => s.GetType ().Name == call[0]);
		MethodInfo method = call.Length == 2 && script != null ? script.GetType ().GetMethod (call[1]) : null;
		if (method == null) {
			Console.WriteLine ("no such command or script method here: " + w[0]);
			return;
		}
		// The remaining words are parsed as ints and passed as the method's arguments. A wrong
		// count or a word that is not a number throws inside Guard, which prints it.
		Engine.Guard (w[0], () => method.Invoke (script, w.Skip (1).Select (a => (object)int.Parse (a)).ToArray ()));
	}

	static void State () {
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name);
		foreach (GameObject o in Engine.Objects)
			Console.WriteLine ("  " + o.name + (o.activeInHierarchy ? "" : " (inactive)") + string.Concat (o.GetComponents<Component> ().Select (Describe)));
		Console.WriteLine ("AudioListener.pause " + AudioListener.pause + ", Time.timeScale " + Time.timeScale);
		foreach (var pref in PlayerPrefs.All) Console.WriteLine ("PlayerPrefs " + pref.Key + " " + pref.Value);
	}

	static string Describe (Component c) {
		switch (c) {
		// Each component adds one suffix to the object's line, for example "  coins: text \"500\"
		// shown". Transform and any component not listed here add nothing.
		case Canvas canvas: return canvas.enabled ? ": canvas shown" : ": canvas hidden";
		case Text text: return ": text \"" + text.text.Replace ("\n", "\\n") + "\"" + (text.enabled ? " shown" : " hidden");
		case Image image: return ": sprite " + image.sprite;
		case Scrollbar bar: return ": scrollbar " + bar.value;
		case Button button: return button.interactable ? ": interactable" : ": not interactable";
		case Renderer renderer: return ": materials " + string.Join (", ", renderer.materials.Select (m => m.name));
		case AnotherCamera _:
		case Aim _:
			return ": position " + c.transform.position + ", angles " + c.transform.eulerAngles;
		default: return "";
		}
	}
}
