// The example's command loop: starts the game on MainMenu, reads one command a line from standard
// input, runs one frame after each and prints the loaded scene, its active objects and its Texts.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		Scenes.Load ("MainMenu");
		Show ();
		string line;
		while (!Application.quitting && (line = Console.ReadLine ()) != null) {
			Command (line);
			Show ();
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// A button press by its method name, "wait S", "pass D", "over COINS DISTANCE" or "quit".
	/// </summary>
	public static void Command (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault ()) {
		case null:
			break;
		case "quit":
			Application.Quit ();
			return;
		case "wait":
			for (int frame = 0; frame * Scenes.FrameTime < Number (words [1]); frame++)
				Scenes.Frame ();
			return;
		case "pass":
			GameObject car = GameObject.FindWithTag ("Player");
			MonoBehaviour trigger = Scenes.Find ("CloseCallTrigger").GetComponent<CloseCall> ();
			car.transform.position = new Vector3 (0, 0, 0);
			trigger.SendMessage ("OnTriggerEnter", car.GetComponent<Collider> ());
			car.transform.position = new Vector3 (Number (words [1]), 0, 0);
			trigger.SendMessage ("OnTriggerExit", car.GetComponent<Collider> ());
			break;
		case "over":
			GamePlayController.collectedCoinsCounts = (int)Number (words [1]);
			GamePlayController.distanceTravelled = Number (words [2]);
			Scenes.Find ("GameOverPanel").SetActive (true);
			break;
		default:
			MonoBehaviour script = Scenes.Scripts ().FirstOrDefault (s => s.GetType ().GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
			if (script == null)
				Console.WriteLine ("no button " + words [0] + " in " + SceneManager.loadedScene);
			else
				script.SendMessage (words [0]);
			break;
		}
		Scenes.Frame ();
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Show () {
		Console.WriteLine ("== " + SceneManager.loadedScene + " ==");
		GameObject[] shown = SceneManager.objects.Where (o => o.activeInHierarchy).ToArray ();
		Console.WriteLine ("active: " + string.Join (" ", shown.Select (o => o.name + (o.GetComponent<Button> () != null && !o.GetComponent<Button> ().interactable ? "(off)" : ""))));
		foreach (Text text in shown.Select (o => o.GetComponent<Text> ()).Where (t => t != null))
			Console.WriteLine ("  " + text.gameObject.name + ": " + text.text);
	}
}
