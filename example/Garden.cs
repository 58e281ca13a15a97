using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 3: the lawn (bg, x 6) pans to x -3.65 to show its second part; the basket, the rake,
	/// the well with its dirty spot and the hose, sponge and towel stay where the camera is. The
	/// leaves of each part lie in a row that starts where the rake waits.
	/// </summary>
	static void Garden () {
		View (6.5f);
		foreach (var name in new [] { "windS", "toolS", "cleanwellS", "spongeS", "pulleyS", "waterS", "pick", "click" }) Sound (name);
		foreach (var name in new [] { "shower_particl", "Gud", "Gud1", "Gud2" }) Effect (name);
		Sprite ("hand", 0, 0, false);
		var lawn = Sprite ("bg", 6, 0);
		Sprite ("wind2", -7, 4.5f);
		Sprite ("basket", -3.05f, -2.2f);
		var garden = Thing ("CleanGarden", 0, 0).AddComponent<CleanGarden> ();

		for (int i = 0; i < 8; i++) {
			Garbage ("g" + (i + 1), -14 + i, 3, lawn, i);
			Garbage ("g" + (i + 16), 4.15f + i * 0.75f, 3.5f, lawn, i);
		}
		for (int i = 0; i < 7; i++) Sprite ("leaf", -6.5f + i, -1, true, lawn).Tag ("leafs").Box ().Size (0.5f);
		for (int i = 0; i < 9; i++) Sprite ("leaf", 11.2f, 0.2f + i * 0.5f, true, lawn).Tag ("leafs").Box ().Size (0.5f);
		for (int i = 1; i <= 5; i++) Sprite ("l" + i, -13 + i, 1.5f, true, lawn).Size (0);
		Sprite ("tool", -12, -1).Draggable ().Size (0.8f);
		Click ("movbtn", 350, -391, garden.next);

		// The well: the dirty spot with its bubbles, the drops beside it on the hose's way in, and the
		// handle that winds up the bucket.
		Sprite ("fungus1", 2, -2.5f);
		Sprite ("fungus2", 2.5f, -2.2f);
		garden.bubbles = new GameObject [16];
		for (int i = 0; i < 16; i++) garden.bubbles [i] = Sprite ("bubble" + (i + 1), 1.7f + i % 4 * 0.2f, -2.8f + i / 4 * 0.2f, false).Tag ("bubbles").Box ().Size (0.1f);
		garden.drops = new GameObject [5];
		for (int i = 0; i < 5; i++) garden.drops [i] = Sprite ("drop" + (i + 1), 2.6f + i * 0.2f, -2.5f).Tag ("drops").Box ().Size (0.1f);
		Sprite ("sponge", 14, -1).Draggable ();
		var pipe = Sprite ("pipe_g", 16, -1, true, Thing ("tap", -3, 0)).With<Drag> ().Box ();
		Sprite ("pipe_go", 0, 0, true, pipe).With<Colliderscript> ().Box ();
		Sprite ("towel1", 13, -1.93f).Draggable ();
		Sprite ("handle", 6, 1.5f).With<Drag> ().Box (false).Anim (false);
		Sprite ("roperoll", 6, 2.2f).Anim (false);
		Sprite ("rope", 6.64f, 1.6f);
		Sprite ("bucket_w", 6.64f, 0.68f).Draggable ().Box (false);
		Sprite ("bucket2", 6.83f, -1.15f, false).Box ();
		Click ("next", 0, 447, garden.next_scene);
	}

	/// <summary>
	/// A piece of litter on the lawn; dropped in the basket it settles at its own place there.
	/// </summary>
	static void Garbage (string name, float x, float y, GameObject lawn, int place) {
		var litter = Sprite (name, x, y, true, lawn).Tag ("Garbage").Draggable ().Size (0.4f);
		litter.GetComponent<Drag> ().pos = new Vector3 (-3.4f + place * 0.1f, -2);
	}
}
