/*
 * Builds the start state of the feeding level: the sounds and particle effects, the fireplace
 * pieces on the left, the table items on the right and the four children. Drop targets such as
 * grill2, pan2 and egg2 start with their sprite off but their box collider on. Only the egg, the
 * seated children and the next callback are handed to makefood directly.
 */
using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 6: the fireplace on the left, where the grill and the pot go; the jug, glass, egg,
	/// bucket and the food on the table on the right; the children's places at the top, where the
	/// feeding zones are.
	/// </summary>
	static void Feed () {
		View ();
		foreach (var name in new [] { "fireS", "matchStickS", "boilMilk_t3", "pourInPot", "boilS", "pourInGlass_t1", "pourInGlass", "boil_t2", "eggCrackS", "eatingS", "click" }) Sound (name);
		foreach (var name in new [] { "Gud", "pour_milk", "bubbles", "pour_milk2", "pour_water" }) Effect (name);
		Sprite ("hand", 0, 0, false);
		var food = Thing ("FeedKids", 0, 0).AddComponent<makefood> ();

		var box = Sprite ("matchbox", -9, -2.27f);
		Sprite ("matchbox1", 0, 0, false, box);
		Thing ("fire", 0.5f, 0.4f, box).Box ().Size (0.4f);
		// Size with one argument scales x and y alike, so the match starts at zero size; its child
		// st carries the Colliderscript and collider.
		var match = Sprite ("match_stick", -1.5f, -2.5f).With<Drag> ().Box ().Size (0);
		Thing ("st", 0, 0.4f, match).With<Colliderscript> ().Box ().Size (0.3f);
		Sprite ("fire1", -3.4f, -1.2f, false);
		Sprite ("grill", -9, 0.58f).Draggable ();
		Sprite ("grill2", -2.57f, -0.5f, false).Box ().Size (0.4f);
		Sprite ("pan", -9, 0.58f).Draggable ();
		var pot = Sprite ("pan2", -2.57f, -0.5f, false).Box ().Size (0.4f);
		Sprite ("p_front", 0, 0, false, pot);
		Sprite ("milkLayer", 0, 0.1f, true, pot).Size (0);
		Sprite ("waterLayer", 0, 0.1f, true, pot).Size (0);
		Sprite ("egg1", -3.3f, 0.2f, false).With<Colliderscript> ().Box ().Size (0.4f);

		Sprite ("jug", 2.5f, 1.2f).Box ();
		var glass = Sprite ("glass", 2.2f, -0.4f).Box ();
		Sprite ("glass2", 0, 0, true, glass).Size (0);
		Sprite ("bucket", -1.5f, -0.9f).Box ();
		food.egg = Sprite ("e1 (2)", 3.02f, 0.07f).With<Colliderscript> ().Box ();
		Sprite ("egg2", 0.97f, -0.66f, false).Box ().Size (0.4f);
		foreach (var name in new [] { "egg_p1", "egg_p2", "egg_white" }) Sprite (name, 0.97f, -0.66f, false);
		Sprite ("plate", -2, -2.5f);
		Sprite ("plate2", 9, 1.21f);
		Sprite ("melonp2", 2.6f, -1.6f);
		Sprite ("gr1", 3.6f, -1.6f);

		// Each seat is the local spot where child i's seated copy waits.
		float[,] seats = { { 0.29f, 1.57f }, { -0.87f, 1.59f }, { -2.08f, 1.59f }, { -3.27f, 1.56f } };
		var seated = new GameObject [4];
		// Each child has an animated walking copy at x 9 and a seated copy at its seat that starts
		// inactive.
		for (int i = 0; i < 4; i++) {
			Sprite ("chr" + (i + 1), 9, 1.6f).Anim ();
			seated [i] = Sprite ("ch" + (i + 1), seats [i, 0], seats [i, 1]).Off ();
		}
		(food.ch1, food.ch2, food.ch3, food.ch4) = (seated [0], seated [1], seated [2], seated [3]);
		// At y 447 the button is above the canvas edge at 300, so Host refuses a press until the
		// button moves onto the canvas.
		Click ("next", 0, 447, food.nextbtn);
	}
}
