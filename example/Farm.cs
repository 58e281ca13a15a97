using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 4, scenes 5 to 8: each its own farm job, then the same fence. The camera shows x from
	/// -5.7 to 5.7, so the planks, hammer, tray, tub, towel and can wait or go just off screen.
	/// </summary>
	static void Farm (int scene) {
		View (3.8f);
		foreach (var name in new [] { "click", "hamS", "comS", "fenceS", "pick" }) Sound (name);
		foreach (var name in new [] { "Gud", "Gud1" }) Effect (name);
		Sprite ("hand", 0, 0, false);
		var fence = Thing ("makefence", 0, 0).AddComponent<horse_fence> ();
		if (scene == 5) Horses ();
		if (scene == 6) Cow (fence);
		if (scene == 7) Goats ();
		if (scene == 8) HenHouse (fence);
		Fence (fence);
		Click ("next", 0, 447, fence.next_scene);
	}

	/// <summary>
	/// Planks into their slots, where the hints point, then bolts; the hammer's head (hammer_go)
	/// sits up and to the right of its handle, where a hit leaves it on the bolt.
	/// </summary>
	static void Fence (horse_fence fence) {
		Sprite ("h_r", -6.7f, -2.2f).Draggable ().Size (0.5f);
		Sprite ("v_f", -6.7f, -3.2f).Draggable ().Size (0.5f);
		float[,] rails = { { -3.66f, -0.06f }, { 0.4f, -0.17f }, { 3.41f, -0.11f }, { -3.44f, -0.91f }, { 0.48f, -0.91f }, { 3.66f, -0.77f } };
		for (int i = 0; i < 6; i++) Sprite ((i < 3 ? "h_r" : "h2_r") + (i % 3 + 1), rails [i, 0], rails [i, 1], false).Tag ("sticks").Box (false).Size (0.6f);
		float[] posts = { -3.9f, -2.56f, -1.25f, 0.03f, 1.4f, 2.86f, 4.3f };
		for (int i = 0; i < 7; i++) Sprite ("v_f" + (i + 1), posts [i], 0, false).Tag ("stick2").Box (false).Size (0.6f);
		var tray = Sprite ("tray", -7.47f, -3.3f);
		fence.dummy_bolts = new GameObject [9];
		for (int i = 0; i < 9; i++) fence.dummy_bolts [i] = Sprite ("dummy_bolt", -0.4f + i * 0.1f, 0.2f, true, tray).Size (0.2f);
		float[,] bolts = { { -1.31f, -0.23f }, { -1.26f, -0.96f }, { 2.03f, -0.21f }, { 2.03f, -0.96f }, { -3.91f, -0.18f }, { -3.99f, -1.01f },
			{ -2.66f, -0.22f }, { -2.71f, -1.01f }, { -1.24f, -0.28f }, { -1.26f, -1.03f }, { 0.1f, -0.28f }, { 0.03f, -1.05f },
			{ 1.45f, -0.26f }, { 1.4f, -1.05f }, { 2.82f, -0.26f }, { 2.77f, -1.01f }, { 4.35f, -0.24f }, { 4.28f, -1.01f } };
		fence.bolts = new GameObject [18];
		for (int i = 0; i < 18; i++) fence.bolts [i] = Sprite ("bolt" + (i + 1), bolts [i, 0], bolts [i, 1]).Tag ("bolts").Box (false).Size (0.2f).Off ();
		fence.hammer = Sprite ("hammer", -9, -2.4f).Box ().Size (0.6f);
		fence.hamgo = Thing ("hammer_go", 1.05f, 0.36f, fence.hammer).With<Colliderscript> ().Box ().Size (0.3f);
		fence.boltbtn1 = Click ("boltbtn1", -350, -250, fence.appear_bolts).Off ();
	}

	static void Horses () {
		Sound ("horseS");
		Sprite ("horse1", -6, -0.11f).Anim ();
		Sprite ("horse2", 6, -0.11f).Anim ();
	}

	/// <summary>
	/// The cow's dirty coat, with the drops on the hose's way to it, and the udder's teats cowGo1
	/// and cowGo2.
	/// </summary>
	static void Cow (horse_fence fence) {
		foreach (var name in new [] { "cowS", "spongS", "waterS" }) Sound (name);
		Effect ("shower_particl1");
		Sprite ("Cow", -8, 0.09f).Anim ();
		Sprite ("dirt", -0.43f, 0.2f);
		Sprite ("mud2", -0.43f, -0.3f);
		Sprite ("mud", -0.43f, -0.8f).Size (0);
		fence.bubbles = new GameObject [20];
		for (int i = 0; i < 20; i++) fence.bubbles [i] = Sprite ("bubble" + (i + 1), -0.73f + i % 5 * 0.15f, -0.14f + i / 5 * 0.15f, false).Tag ("bubbles").Box ().Size (0.1f);
		fence.drops = new GameObject [5];
		for (int i = 0; i < 5; i++) fence.drops [i] = Sprite ("drop" + (i + 1), 0.3f + i * 0.2f, -0.1f).Tag ("drops").Box ().Size (0.1f);
		Sprite ("cowGo1", -0.1f, -0.7f, false).Box ().Size (0.3f);
		Sprite ("cowGo2", 0.4f, -0.7f, false).Box ().Size (0.3f);
		var tub = Sprite ("tub", 8, -0.68f);
		Sprite ("sponge2", 0, 0.41f, true, tub).Draggable ().Box (false);
		var pipe = Sprite ("pipe", 9, -0.86f).With<Drag> ().Box ();
		Sprite ("pipe_f", 0, 0, true, pipe).With<Colliderscript> ().Box ();
		Sprite ("towel", 8, -0.81f).Draggable ();
		var can = Sprite ("can", 8, -0.59f);
		Sprite ("can_pipe", -0.5f, 0.3f, true, can);
		var pipe1 = Sprite ("milkPipe", 0.08f, -5, true).With<Drag> ().Box ();
		Thing ("mp_go1", 0, 0, pipe1).With<Colliderscript> ().Box ().Size (0.3f);
		var pipe2 = Sprite ("milkPipe2", 0.72f, -5, true).With<Drag> ().Box ();
		Thing ("mp_go2", 0, 0, pipe2).With<Colliderscript> ().Box ().Size (0.3f);
	}

	static void Goats () {
		Sound ("goatS");
		for (int i = 1; i <= 4; i++) Sprite ("goat" + i, -4 + i * 1.6f, -0.11f).Anim ();
		Sprite ("goatFood", -8, -2.39f).Draggable ();
		Sprite ("goatFood2", 0.8f, 0.37f, false).Box ();
	}

	/// <summary>
	/// The sheet with the hen house's four parts to trace: each part's dots lie in a row that starts
	/// where the pencil waits, the last dot a little apart. Traced parts are cut out and put
	/// together on the right.
	/// </summary>
	static void HenHouse (horse_fence fence) {
		foreach (var name in new [] { "selectS", "grabPencil", "henS" }) Sound (name);
		Sprite ("sheet", -8, 1.38f);
		var pencil = Sprite ("pencil", -8, -2.42f).With<Drag> ().Box ();
		Thing ("pen_go", 0, 0, pencil).With<Colliderscript> ().Box ().Size (0.2f);
		fence.upperpdots = Dots ("u", 56, 0.6f, 0.8f, true);
		fence.middledots = Dots ("m", 41, 1, 0, false);
		fence.win_dots = Dots ("w", 20, 0.8f, 0.6f, false);
		fence.door_dots = Dots ("d", 41, 0.28f, 0.96f, false);
		Piece ("upperpart2", -0.74f, 2.64f, true, "upperpart3", 3.56f, -1.14f, "upperpart", 2.56f, 2.75f);
		Piece ("middlep1a", -1.86f, 1.36f, false, "middlepart3", 4.17f, 0.04f, "middlep1", 3.05f, 1.76f);
		Piece ("window1", -1.47f, 2.26f, false, "window3", 1.73f, -1.83f, "window", 1.77f, 2.63f);
		Piece ("door1", -0.75f, 2.41f, false, "door3", 2.7f, -2.5f, "door", 2.35f, 0.94f);
		for (int i = 1; i <= 4; i++) Sprite ("hen" + i, -6 + i * 2.4f, -0.11f);
	}

	/// <summary>
	/// A row of dots from the pencil's resting place (-2.54, -2.42) along (x, y).
	/// </summary>
	static GameObject[] Dots (string name, int count, float x, float y, bool on) {
		var dots = new GameObject [count];
		for (int i = 0; i < count; i++) {
			float along = 0.7f + i * 0.1f + (i == count - 1 ? 0.5f : 0);
			dots [i] = Sprite (name + (i + 1), -2.54f + x * along, -2.42f + y * along, false).Tag ("dots").Box (on).Size (0.06f);
		}
		return dots;
	}

	/// <summary>
	/// A traced part (shown when traced), its cut-out, and the cut-out's place in the house.
	/// </summary>
	static void Piece (string traced, float x, float y, bool on, string cut, float cx, float cy, string place, float px, float py) {
		Sprite (traced, x, y, false).With<Colliderscript> ().Box (on);
		Sprite (cut, cx, cy, false).With<Colliderscript> ().Box ().Size (0.6f);
		Sprite (place, px, py, false).Box ().Size (0.6f);
	}

	/// <summary>
	/// Scene 9: the eggs about the yard and the basket's five places.
	/// </summary>
	static void Eggs () {
		View ();
		Sound ("pick");
		Sound ("click");
		Effect ("Gud");
		Sprite ("hand", 0, 0, false);
		var eggs = Thing ("Collect_eggs", 0, 0).AddComponent<Collect_eggs> ();
		Sprite ("chr1", -8, -0.7f).Anim ();
		eggs.chr = Sprite ("chr", 3.83f, -0.7f).Off ();
		var basket = Sprite ("basket", -10, -1.82f);
		for (int i = 0; i < 5; i++) Sprite ("place" + (i + 1), -0.6f + i * 0.3f, 0.3f, false, basket).Tag ("egg2").Box ().Size (0.3f);
		float[,] at = { { -3.09f, 0.54f }, { -0.79f, 0.41f }, { 3.12f, 1.54f }, { 1.75f, 0.36f }, { 3.39f, 1.37f } };
		eggs.eggs = new GameObject [5];
		for (int i = 0; i < 5; i++) eggs.eggs [i] = Sprite (i == 0 ? "egg1" : "egg1 (" + i + ")", at [i, 0], at [i, 1]).Tag ("egg1").Draggable ().Size (0.4f);
		Click ("next", 0, 447, eggs.next);
	}
}
