// Plays the engine's part: builds the scenes as the editor would, calls Start, then Update once
// a frame, and turns each typed line into one frame's click or key.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Load builds the first scene and runs its Start and one Frame before any input is read.
Play.Load("Game_01");
string line;
// The loop stops when input runs out or when done is set, either by a quit or by reaching a scene
// that has no script here; each trimmed line becomes one frame.
while (!Play.done && (line = Console.ReadLine()) != null)
	Play.Step(line.Trim());

public static class Play {
	// The object whose script is on screen; only it gets Update.
	public static GameObject on;
	public static bool done;
	static string scene;
	/// <summary>
	/// Maps each typed word to the method name sent to the script on screen, and is replaced on
	/// every Load.
	/// </summary>
	static Dictionary<string, string> clicks;

	public static void Load(string name) {
		// Clearing the request first keeps Frame from loading this same scene again once this load
		// finishes.
		SceneManager.asked = null;
		scene = name;
		// GameControl is looked up before the list is cleared so that the Final_screen branch can
		// put the finished quiz back.
		GameObject game = GameObject.Find("GameControl");
		// Every object of the old scene is dropped here; the objects built below add themselves
		// through the GameObject constructor.
		GameObject.scene.Clear();
		if (name == "Game_01") {
			on = new GameObject("GameControl");
			GameScript s = on.AddComponent<GameScript>();
			s.question_text = new GameObject("question_text");
			s.question_text.AddComponent<Text>();
			s.v1button = Button(1);
			s.v2button = Button(2);
			s.v3button = Button(3);
			s.v4button = Button(4);
			s.v5button = Button(5);
			// For example, "3" maps to "click3".
			clicks = Enumerable.Range(1, 5).ToDictionary(n => "" + n, n => "click" + n);
		} else if (name == "Final_screen") {
			// FinalScript.Start reads the finished quiz, so its GameControl is carried over.
			GameObject.scene.Add(game);
			on = new GameObject("FinalControl");
			FinalScript f = on.AddComponent<FinalScript>();
			f.final_a = new GameObject("final_a");
			f.final_a.AddComponent<Image>();
			clicks = new Dictionary<string, string> { {"share", "vk_share"}, {"restart", "click_restart"}, {"next", "click_next"}, {"rate", "click2"} };
		} else {
			Console.WriteLine(name + " reached; no script of these runs there. The end.");
			// With done set, the loop in the opening lines stops before reading another line.
			done = true;
			return;
		}
		Console.WriteLine("scene " + name + ": " + string.Join(", ", clicks.Keys) + ", back, ad");
		// Start runs before the first Frame, so the first printed state already includes its
		// setup.
		on.SendMessage("Start");
		Frame();
	}

	static GameObject Button(int n) {
		GameObject b = new GameObject("v" + n + "button");
		// Load gives null when no matching file exists, and Picture then reports "none" for this
		// button.
		b.AddComponent<Image>().sprite = Resources.Load<Sprite>("v" + n + "/var1");
		return b;
	}

	public static void Step(string line) {
		string method;
		if (line == "back")
			Input.held = KeyCode.Escape;
		else if (line == "ad")
			EasyGoogleMobileAds.GetInterstitialManager().GetInterstitial().OnAdLeftApplication?.Invoke();
		else if (clicks.TryGetValue(line, out method))
			on.SendMessage(method);
		else {
			// An unknown word returns without a Frame, so no Update runs for it.
			Console.WriteLine("unknown command: " + line);
			return;
		}
		Frame();
	}

	public static void Frame() {
		// Update sees the held key through GetKeyDown, and clearing it afterward makes Escape last
		// exactly one frame.
		on.SendMessage("Update");
		Input.held = KeyCode.None;
		// A quit is checked first, so it wins over a scene request in the same frame, and Load
		// itself runs the new scene's first Frame.
		if (Application.quit)
			done = true;
		else if (SceneManager.asked != null)
			Load(SceneManager.asked);
		else if (scene == "Game_01")
			Console.WriteLine(GameObject.Find("question_text").GetComponent<Text>().text + " [" + string.Join(" ", Enumerable.Range(1, 5).Select(n => Picture("v" + n + "button"))) + "]");
		else
			Console.WriteLine("badge: " + Picture("final_a"));
	}

	public static string Picture(string name) {
		return GameObject.Find(name).GetComponent<Image>().sprite?.name ?? "none";
	}
}
