// The host's part of the engine stand-in: it registers the scenes of the build order, loads the
// menu and turns a player's typed commands into presses, drags and waits.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	public const string Usage = "commands: press NAME | hold NAME SECONDS | drag NAME TARGET | tap NAME | wait SECONDS | key Escape | show NAME | quit";

	// World units the mouse moves per frame in a drag.
	const float Step = 0.1f;

	// The UI canvas shows local x from -450 to 450 and y from -300 to 300.
	const float CanvasWidth = 450, CanvasHeight = 300;

	/// <summary>
	/// Starts a new run: registers the build order and loads scene 0.
	/// </summary>
	public static void Begin () {
		Engine.Reset ();
		Scenes.Register ();
		Application.LoadLevel (0);
		Engine.Frame ();
	}

	/// <summary>
	/// Carries out one command line; false once the game has ended.
	/// </summary>
	public static bool Run (string line) {
		var words = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups [1].Success ? m.Groups [1].Value : m.Groups [2].Value).ToArray ();
		if (words.Length == 0) return !Engine.quit;
		switch (words [0]) {
		case "press" when words.Length == 2:
			Press (words [1], 0);
			break;
		case "hold" when words.Length == 3 && Number (words [2]) != null:
			Press (words [1], Number (words [2]).Value);
			break;
		case "drag" when words.Length == 3 || words.Length == 4 && Number (words [2]) != null && Number (words [3]) != null:
			Drag (words [1], words.Skip (2).ToArray ());
			break;
		case "tap" when words.Length == 2:
			Tap (words [1]);
			break;
		case "wait" when words.Length == 2 && Number (words [1]) != null:
			Engine.Run (Number (words [1]).Value);
			break;
		case "key" when words.Length == 2 && Enum.TryParse (words [1], out KeyCode key):
			Engine.SetKey (key, true);
			Engine.Frame ();
			Engine.SetKey (key, false);
			Settle ();
			break;
		case "show" when words.Length == 2:
			Show (words [1]);
			break;
		case "quit":
			return false;
		default:
			Engine.Output.WriteLine (Usage);
			break;
		}
		return !Engine.quit;
	}

	static float? Number (string word) {
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : (float?)null;
	}

	/// <summary>
	/// Runs the frames that a scene load asked for in the last frame needs.
	/// </summary>
	static void Settle () {
		while (Engine.Loading && !Engine.quit) Engine.Frame ();
	}

	/// <summary>
	/// A UI button: only when it is active, its Button is enabled and it lies on the canvas. What
	/// the scene wired to the press runs, the button is held for the seconds given, then what is
	/// wired to the release runs.
	/// </summary>
	static void Press (string name, float seconds) {
		var button = GameObject.Find (name);
		var wiring = button?.GetComponent<Wiring> ();
		var at = button?.transform.position ?? new Vector3 ();
		if (wiring == null || !button.GetComponent<Button> ().enabled || Math.Abs (at.x) > CanvasWidth || Math.Abs (at.y) > CanvasHeight) {
			Engine.Output.WriteLine (name + " can't be pressed now");
			return;
		}
		wiring.Invoke (wiring.down);
		Engine.Frame ();
		Engine.Run (seconds);
		if (button.activeInHierarchy) wiring.Invoke (wiring.up);
		Engine.Frame ();
		Settle ();
	}

	/// <summary>
	/// Presses the mouse on the object, moves it to the target over a few frames and lets go.
	/// </summary>
	static void Drag (string name, string[] target) {
		var thing = GameObject.Find (name);
		var end = target.Length == 2 ? new Vector3 (Number (target [0]).Value, Number (target [1]).Value) : GameObject.Find (target [0])?.transform.position;
		if (thing == null || end == null) {
			Engine.Output.WriteLine ("nothing called " + (thing == null ? name : target [0]) + " is there");
			return;
		}
		var start = thing.transform.position;
		var way = new Vector3 (end.Value.x, end.Value.y, start.z) - start;
		Mouse (start, true);
		int steps = Math.Max (3, (int)Math.Ceiling (way.magnitude / Step));
		for (int i = 1; i <= steps; i++) Mouse (start + way * ((float)i / steps), true);
		Mouse (start + way, false);
		Settle ();
	}

	static void Tap (string name) {
		var thing = GameObject.Find (name);
		if (thing == null) {
			Engine.Output.WriteLine ("nothing called " + name + " is there");
			return;
		}
		Mouse (thing.transform.position, true);
		Mouse (thing.transform.position, false);
		Settle ();
	}

	/// <summary>
	/// Puts the mouse over a world point, held or not, for one frame.
	/// </summary>
	static void Mouse (Vector3 world, bool down) {
		Engine.SetMouse (Camera.main.WorldToScreenPoint (world), down);
		Engine.Frame ();
	}

	static void Show (string name) {
		var thing = Engine.Objects.Where (o => o.name == name).OrderBy (o => o.activeInHierarchy ? 0 : 1).FirstOrDefault ();
		if (thing == null) {
			Engine.Output.WriteLine ("nothing called " + name);
			return;
		}
		var sprite = thing.GetComponent<SpriteRenderer> ();
		var box = thing.GetComponent<BoxCollider> ();
		Engine.Output.WriteLine (name + ": " + (thing.activeInHierarchy ? "active" : "inactive") + ", position " + thing.transform.position
			+ ", scale " + thing.transform.localScale + (sprite == null ? "" : ", sprite " + (sprite.enabled ? "on" : "off"))
			+ (box == null ? "" : ", collider " + (box.enabled ? "on" : "off")));
	}
}

/// <summary>
/// What a UI button does: down when it is pressed, up when it is let go.
/// </summary>
public class Wiring : Component {
	public Action down, up;

	public void Invoke (Action action) {
		try {
			action?.Invoke ();
		} catch (Exception e) {
			Debug.Log ("error: " + e.GetType ().Name + " in " + name + ": " + e.Message);
		}
	}
}
