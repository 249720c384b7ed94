// The start: does the engine's part. It builds each scene's objects with the game's scripts, runs
// frames, and plays the player's moves, one a line from standard input, until the input ends or Quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {

	/// <summary>
	/// Set only by the quitting handler below and cleared by NewGame. Every Move returns its
	/// negation, so a Quit stops the read loop in Main.
	/// </summary>
	static bool over;

	/// <summary>
	/// Runs once, before Main or before a test's first call into Host. The array order is the build
	/// order, so index 0, MainMenu, is what Engine.Start loads, and Engine.Frame calls Build with
	/// the name of each scene it loads.
	/// </summary>
	static Host () {
		Engine.scenes = new[] { "MainMenu", "Garage", "Drive", "Scene1", "CheckPoint", "TrafficMode" };
		Engine.build = Build;
		Application.quitting += () => {
			over = true;
			Console.WriteLine ("quit");
		};
	}

	static void Main () {
		NewGame ();
		string line;
		// Ends when the input ends or when a move returns false.
		while ((line = Console.ReadLine ()) != null && Move (line)) {
		}
	}

	public static void NewGame () {
		over = false;
		Engine.Start ();
	}

	// Any object of the game, shown or not.
	public static GameObject Get (string name) {
		// Unlike GameObject.Find, this also sees inactive objects. Destroyed objects are removed
		// from Engine.objects, so it gives null for them, and on duplicate names the first match
		// wins.
		return Engine.objects.FirstOrDefault (g => g.name == name);
	}

	// Plays one move; false once the game has ended.
	public static bool Move (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return !over;
		var move = words [0];
		// click and turn end with METHOD or DEGREES; the name before may hold spaces.
		var arg = move == "click" || move == "turn" ? words [^1] : null;
		// For "turn Steering Wheel 30", words has four entries, arg is "30" and the name takes 4 -
		// 2 = 2 words, "Steering Wheel". For "show DashBoard", arg is null and the name takes 2 -
		// 1 = 1 word.
		var name = string.Join (" ", words.Skip (1).Take (words.Length - (arg == null ? 1 : 2)));
		var target = Get (name);
		if (target == null && move is "click" or "enter" or "turn" or "show") {
			Console.WriteLine ("no " + name);
			return !over;
		}
		switch (move) {
		case "frame":
			// "frame" alone runs one frame and "frame 3" runs three; a count of zero or less runs
			// none.
			for (var i = words.Length > 1 ? int.Parse (words [1]) : 1; i > 0; i--)
				Engine.Frame ();
			break;
		case "click":
			// Each script on the object that has a public method of that name has it called with
			// no arguments; scripts without such a method are skipped.
			foreach (var script in target.GetComponents<MonoBehaviour> ())
				script.GetType ().GetMethod (arg)?.Invoke (script, null);
			break;
		case "enter":
			// The trigger gets the collider of whichever car is active, checking Car1 first; if
			// neither car is active, null is passed.
			var car = GameObject.Find ("Car1") ?? GameObject.Find ("Car2");
			foreach (var script in target.GetComponents<MonoBehaviour> ())
				Engine.Send (script, "OnTriggerEnter", car?.GetComponent<Collider> ());
			break;
		case "turn":
			// The angles are a struct copy, so they must be written back. The setter wraps them,
			// so -30 is stored as 330.
			var angles = target.transform.eulerAngles;
			angles.z = float.Parse (arg, CultureInfo.InvariantCulture);
			target.transform.eulerAngles = angles;
			break;
		case "show":
			var t = target.transform;
			var shown = $"{target.name} {(target.activeSelf ? "active" : "inactive")} at {t.position} angles {t.eulerAngles}";
			foreach (var part in new Behaviour[] { target.GetComponent<Camera> (), target.GetComponent<Renderer> () })
				if (part)
					shown += $" {part.GetType ().Name} {(part.enabled ? "on" : "off")}";
			var text = target.GetComponent<Text> ();
			if (text)
				shown += $" text \"{text.text}\" colour {text.color}";
			Console.WriteLine (shown);
			break;
		default:
			Console.WriteLine ("moves: click OBJECT METHOD, enter OBJECT, turn OBJECT DEGREES, frame [N], show OBJECT");
			break;
		}
		return !over;
	}

	/// <summary>
	/// Each part is created and sent Awake at once, in the order given; Start waits for the next
	/// frame.
	/// </summary>
	static GameObject Make (string name, params Type[] parts) {
		var g = new GameObject (name);
		foreach (var part in parts)
			g.AddComponent (part);
		return g;
	}

	static void Build (string scene) {
		if (scene == "MainMenu") {
			Make ("MainMenu", typeof (MainMenu), typeof (CarSelected));
			Make ("AdsManager", typeof (AdsManager), typeof (DontDestroyOnLoad));
		} else if (scene == "Garage") {
			Make ("SelectCar", typeof (SelectCar));
			Make ("Car1", typeof (RotateCar));
			Make ("Car2", typeof (RotateCar));
		} else if (scene == "Drive") {
			var menu = Make ("DriveMenu", typeof (DriveMenu)).GetComponent<DriveMenu> ();
			menu.loading = Make ("Loading");
			menu.loading.SetActive (false);
		} else {
			// Scene1, CheckPoint and TrafficMode share this layout; only Scene1 gets
			// FreeRoamLogic, and the others get ShowCar.
			Make ("Game", scene == "Scene1" ? typeof (FreeRoamLogic) : typeof (ShowCar));
			Make ("Car1", typeof (RCC_CarControllerV3), typeof (Collider)).transform.position = new Vector3 (-3, 0, 0);
			Make ("Car2", typeof (RCC_CarControllerV3), typeof (Collider)).transform.position = new Vector3 (3, 0, 0);
			foreach (var name in new[] { "CameraCar1", "CameraCar2", "Camera1", "Camera2" })
				Make (name, typeof (Camera));
			foreach (var name in new[] { "RCCCanvasCar1", "RCCCanvasCar2", "Steering Wheel", "DashBoard", "Options Menu" })
				Make (name);
			// This name differs from the plain "Steering Wheel" made above; the tests turn that
			// one and read this one.
			Make ("Steerin Wheel", typeof (SteeringWheel));
			Make ("CameraButton", typeof (ChangeCamCar1));
			Make ("Pause", typeof (ShowPanel));
			Make ("Panel", typeof (ControlPanel));
			var respawner = Make ("CarRespawner").transform;
			respawner.position = new Vector3 (40, 0, -25);
			respawner.eulerAngles = new Vector3 (0, 90, 0);
			Make ("OffRoad", typeof (OffRoadRespawn), typeof (Collider));
			// At i * 10 degrees, P9 lands at (100, 0, 0), P18 at (0, 0, -100) and P36 back at (0,
			// 0, 100).
			if (scene == "CheckPoint") {
				// P1 to P36 stand on a circle around the pointer, 10 degrees apart.
				for (var i = 1; i <= 36; i++)
					Make ("P" + i).transform.position = new Vector3 (100 * (float) Math.Sin (i * Math.PI / 18), 0, 100 * (float) Math.Cos (i * Math.PI / 18));
				Make ("CheckPoint", typeof (CheckPointCollision), typeof (Renderer), typeof (Collider));
				Make ("Pointer", typeof (PointerLookAt)).tag = "Pointer";
				Make ("TimeText", typeof (Text), typeof (RemainingTime));
				Make ("Won", typeof (Text));
				Make ("BackWinLose");
				Make ("LoosePanel");
			}
		}
	}
}
