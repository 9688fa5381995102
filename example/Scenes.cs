// Plays the engine's part, since the scenes are not written here: builds each scene's objects as its
// scene would, wires every public field of the scripts to the object of the same name, and runs the
// scripts' lifecycle and frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects by hand, then wires and drives its scripts. Load clears
/// SceneManager's object list and the started set, then creates the objects for the named scene;
/// any name it does not list gets the level layout. It then sets each script's public GameObject or
/// Text field from the object of the same name, sends Awake and OnEnable to active scripts, and
/// runs one Frame. Frame advances scaled time, sends Start once per script, then Update and
/// coroutine steps, and last loads any scene a script requested during that frame.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Seconds per frame before timeScale: "wait 0.5" runs frames while frame × 0.125 &lt; 0.5,
	/// which is 4 frames.
	/// </summary>
	public const float FrameTime = 0.125f;
	/// <summary>
	/// Frame adds a script here the first time it is active, so Start runs once even if its object
	/// is later hidden and shown again.
	/// </summary>
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

	public static void Load (string name) {
		SceneManager.objects.Clear ();
		SceneManager.loadedScene = name;
		SceneManager.requested = null;
		started.Clear ();
		// Every scene gets the AdmobAds object tagged "Admob".
		Add ("Admob").AddComponent<AdmobAds> ().gameObject.tag = "Admob";
		switch (name) {
		case "MainMenu":
			Application.bundleIdentifier = "com.example.cargame";
			Add ("Menu").AddComponent<main_menu_script> ().accountName = main_menu_script.DevName.tribune;
			Add ("LockInApps").AddComponent<LockInApps> ();
			Add ("SoundON SoundOFF purchasesButton");
			// Each space-separated name becomes its own object, and false creates them inactive.
			Add ("Loading Dialog_AdsPurchased Dialog_AdsNotPurchased Buy_Dialog", false);
			break;
		case "CarSelection":
			Add ("Selection").AddComponent<CarSelection> ();
			Add ("Cars Next");
			// Children are appended in order, so GetChild(i) is Car(i+1).
			Add ("Car1 Car2 Car3 Car4 Car5 Car6 Car7 Car8 Car9 Car10", false, "Cars");
			Add ("Previous", false);
			break;
		case "EnvironmentScene":
			Add ("Environments").AddComponent<EnvironmentScript> ();
			Add ("All_Scenes CoinsText Btn_Left Btn_Right");
			Add ("Village", true, "All_Scenes");
			Add ("Snow Desert Rain", false, "All_Scenes");
			Add ("Lock1", true, "Snow");
			Add ("Lock2", true, "Desert");
			Add ("Lock3", true, "Rain");
			Add ("InsufficientCoinsText SorryBox SuccessBox", false);
			// Snow, Desert, Rain and Btn_Left start not interactable, and only Btn_Right starts
			// interactable.
			foreach (string button in new[] { "Snow", "Desert", "Rain", "Btn_Left", "Btn_Right" })
				Find (button).AddComponent<Button> ().interactable = button == "Btn_Right";
			break;
		default:
			Add ("GamePlay").AddComponent<GamePlayButtonsScript> ();
			Add ("Cars cammain cam1 cam2 cam3 cam4 cam5 cam6 cam7 cam8 cam9 cam10");
			Add ("Car1 Car2 Car3 Car4 Car5 Car6 Car7 Car8 Car9 Car10", false, "Cars");
			// All ten cars are tagged Player and get a Collider, but FindWithTag skips inactive
			// objects, so it returns the first car that is active.
			foreach (Transform car in Enumerable.Range (0, 10).Select (Find ("Cars").transform.GetChild)) {
				car.gameObject.tag = "Player";
				car.gameObject.AddComponent<Collider> ();
			}
			Add ("PausePanel CoinAwardMessage", false);
			Add ("GameOverPanel", false).AddComponent<GameOverPanelScript> ();
			Add ("LevelCoins TotalCoins LevelDistance BestDistance", true, "GameOverPanel");
			Add ("NewStriker", false, "GameOverPanel");
			Add ("UI").AddComponent<UIControl> ();
			Add ("CloseCallTrigger").AddComponent<CloseCall> ().gameObject.AddComponent<Collider> ();
			break;
		}
		// A public field is wired only when an object has its exact name, active or not. A Text
		// field gets a new Text component added to that object, and fields of any other type are
		// left as they are.
		foreach (MonoBehaviour script in Scripts ())
			foreach (FieldInfo field in script.GetType ().GetFields ()) {
				GameObject o = Find (field.Name);
				if (o != null && field.FieldType == typeof (GameObject))
					field.SetValue (script, o);
				else if (o != null && field.FieldType == typeof (Text))
					field.SetValue (script, o.AddComponent<Text> ());
			}
		// Runs after all wiring. Awake and OnEnable go only to scripts whose object is active in
		// hierarchy now, so the inactive GameOverPanel's script gets neither at load.
		foreach (MonoBehaviour script in Scripts ().Where (s => s.gameObject.activeInHierarchy)) {
			script.SendMessage ("Awake");
			script.SendMessage ("OnEnable");
		}
		// The first Start and Update run before Load returns.
		Frame ();
	}

	/// <summary>
	/// One frame: Start for scripts newly active, Update, coroutines, then the scene a script asked for.
	/// </summary>
	public static void Frame () {
		// At timeScale 0, Time.time stands still, so WaitForSeconds coroutines stop resuming.
		Time.time += FrameTime * Time.timeScale;
		// The active list is taken once, so a script activated during this frame's Start or Update
		// gets its Start on the next frame.
		List<MonoBehaviour> scripts = Scripts ().Where (s => s.gameObject.activeInHierarchy).ToList ();
		foreach (MonoBehaviour script in scripts)
			if (started.Add (script))
				script.SendMessage ("Start");
		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Update");
			script.StepCoroutines ();
		}
		// The requested scene loads only after every script's Update. Load clears requested, but
		// its own closing Frame can load again if a Start asks for a scene.
		if (SceneManager.requested != null)
			Load (SceneManager.requested);
	}

	/// <summary>
	/// The scene's object of that name, active or not.
	/// </summary>
	public static GameObject Find (string name) {
		return SceneManager.objects.Find (o => o.name == name);
	}

	public static List<MonoBehaviour> Scripts () {
		// Every MonoBehaviour in object creation order, including those on inactive objects.
		return SceneManager.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
	}

	/// <summary>
	/// Creates the objects named, returning the last.
	/// </summary>
	static GameObject Add (string names, bool active = true, string parent = null) {
		GameObject o = null;
		foreach (string name in names.Split (' ')) {
			o = new GameObject (name);
			o.SetActive (active);
			// The parent is looked up with Find, so it must have been added earlier or this
			// throws.
			if (parent != null)
				o.transform.parent = Find (parent).transform;
		}
		// Only the last object is returned, so an AddComponent chained on a call with several
		// names applies to that object alone.
		return o;
	}
}
