using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 2: the car stays near the middle while the road (bg) scrolls under it to three stops:
	/// the gap to fill (bg near x -8.2), the tiger (near -46.25) and the trees (-87.8). What each
	/// stop holds sits on bg, placed so that at that stop it is where the hint hand points; the cage
	/// is loaded onto the car's trailer.
	/// </summary>
	static void Jungle () {
		View ();
		foreach (var name in new [] { "carSound", "letsfillRoad", "tigerS", "catchAni", "cutWoodS", "sawS", "pick", "click" }) Sound (name);
		foreach (var name in new [] { "Gud", "Gud1", "Gud2", "Gud3", "Gud4", "Gud5", "p1", "p2" }) Effect (name);
		Sprite ("hand", 0, 0, false);
		var road = Sprite ("bg", 0, 0);
		var car = Sprite ("Car", -10, -1.09f);
		var jungle = Thing ("FillRoad", 0, 0).AddComponent<JungleScenes> ();
		jungle.t1 = Sprite ("t1", 0.9f, -0.5f, true, car);
		jungle.t2 = Sprite ("t2", -0.9f, -0.5f, true, car);
		jungle.t_w1 = Sprite ("t_w1", -4.5f, -0.5f, true, car);
		jungle.t_w2 = Sprite ("t_w2", -3.4f, -0.5f, true, car);
		jungle.closeEyes = Sprite ("closeEyes", 0, 0.5f, true, car);
		jungle.ch1_ce = Sprite ("ch1_ce", -0.6f, 0.3f, true, car);
		jungle.ch2_ce = Sprite ("ch2_ce", -0.2f, 0.3f, true, car);
		jungle.ch3_ce = Sprite ("ch3_ce", 0.2f, 0.3f, true, car);
		jungle.ch4_ce = Sprite ("ch4_ce", 0.6f, 0.3f, true, car);
		var trailer = Sprite ("Cage2", -3.97f, 0.62f, false, car).Box (false);
		foreach (var name in new [] { "tyre2", "cage_front2", "tiger2a", "head2a", "tail2a" }) Sprite (name, 0, 0, name == "tyre2", trailer);

		// The gap in the road: four stones and their places.
		float gap = 8.15f;
		float[,] stones = { { 3.08f, -0.09f, 2.63f, -1.65f }, { 3.99f, -0.54f, 3.33f, -1.49f }, { 3.57f, 0.4f, 3.98f, -1.53f }, { 4.32f, -0.02f, 3.53f, -1.78f } };
		for (int i = 0; i < 4; i++) {
			Sprite ("stone" + (i + 1), stones [i, 0] + gap, stones [i, 1], true, road).Draggable ().Size (0.4f);
			Sprite ("stone" + (i + 1) + "a", stones [i, 2] + gap, stones [i, 3], false, road).Box ().Size (0.4f);
		}

		// The tiger: the child walks from the car to the stick, lifts the rod, nets the tiger.
		float tiger = 46.25f;
		Sprite ("Ch1", 54.5f, -0.4f, true, road).Anim ();
		jungle.chr = Sprite ("chr", 42.5f, -0.4f, true, road);
		Sprite ("stick", -0.5f, 0, true, jungle.chr).With<Colliderscript> ().Box ().Size (0.5f);
		jungle.chr.SetActive (false);
		Sprite ("stick1", -2.5f + tiger, 0.5f, false, road).Box ().Size (0.5f);
		Sprite ("st4a", -2.5f + tiger, 1.1f, true, road).Size (0);
		Sprite ("net", 2.3f + tiger, 0.2f, true, road).Size (0);
		Sprite ("netfront", 2.3f + tiger, 0.2f, true, road).Size (0);
		var beast = Sprite ("tiger", 2.3f + tiger, 0.2f, true, road).With<Colliderscript> ().Box ().Size (0.6f);
		Sprite ("head", 0.4f, 0.2f, true, beast);
		Sprite ("tail", -0.4f, 0, true, beast);
		var cage = Sprite ("Cage", -0.28f + tiger, 0.56f, true, road).With<Colliderscript> ().Box ();
		var caged = Sprite ("tiger2", -0.6f, -0.72f, false, cage).Box ().Size (0.6f);
		Sprite ("head2", 0.4f, 0.2f, false, caged);
		Sprite ("tail2", -0.4f, 0, false, caged);
		Sprite ("cage_front", 1.5f, 0, true, cage);
		Sprite ("ch1a", 42.5f, -0.4f, false, road).Anim ();

		// The trees: the saw fells two, then both logs go onto the road side.
		float trees = 87.8f;
		jungle.saw = Sprite ("saw", 4.41f + trees, 0.15f, true, road).Tag ("trees").Box ().Size (0.5f);
		Sprite ("tree1", 0.06f + trees, 0.6f, true, road);
		Sprite ("tree3", 2.45f + trees, 0.9f, true, road).With<Colliderscript> ().Box ().Size (0.5f);
		Sprite ("tree2", 2.02f + trees, -1.57f, true, road).With<Colliderscript> ().Box ().Size (0.5f);
		Sprite ("tree2a", 2.63f + trees, -0.48f, false, road).Box ().Size (0.3f);
		Sprite ("tree3a", 4.41f + trees, -0.14f, false, road).Box ().Size (0.3f);

		jungle.btn1 = Hold ("btn1", -380, -230, jungle.movedown1, jungle.moveUp).Off ();
		jungle.btn2 = Hold ("btn2", 380, -230, jungle.movedown2, jungle.moveUp).Off ();
		jungle.rodbtn = Click ("rodbtn", 380, -100, jungle.rodUp).Off ();
		Click ("Next", 0, 447, jungle.next_btn);
	}
}
