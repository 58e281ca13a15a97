using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 5: the melon bed, the small hole h2, the soil pile and the seed hole h1 in view; the
	/// rake, seed packet, can and basket come in from off screen. The grape plants stand on bg,
	/// which pans by (-3.5, 0.04) to them: the left one at x -3.2, the right one at 2.2.
	/// </summary>
	static void FruitGarden () {
		View (6.5f);
		foreach (var name in new [] { "Dig", "textS2", "waterS", "pick", "comS", "click" }) Sound (name);
		foreach (var name in new [] { "shower_particl", "Gud" }) Effect (name);
		Sprite ("hand", 0, 0, false);
		var bed = Sprite ("bg", 0, 0);
		var fruits = Thing ("collectFruits", 0, 0).AddComponent<Fruits> ();

		var rake = Sprite ("tool", -12, -0.1f).With<Drag> ().Box ().Size (0.8f);
		Thing ("dig", 0, 0, rake).With<Colliderscript> ().Box ().Size (0.4f);
		Sprite ("mud2", 0, -0.3f, false, rake);
		Sprite ("h2", -5, 1.5f, false).Box ().Size (0.6f);
		Sprite ("hole2", -5, 1.5f).Size (0);
		Sprite ("mud", -6.5f, -2.2f).Box (false).Size (0.5f);
		Sprite ("h1", 0, -0.6f, false).Box (false).Size (0.6f);
		Sprite ("hole1", 0, -0.6f).Size (0);
		Sprite ("mud3", 0, -0.6f).Box (false).Size (0.5f);
		Sprite ("seed", 0, -0.6f, false);
		Sprite ("stone1", -0.6f, -1.2f).Size (0);
		Sprite ("stone2", 0.6f, -1.2f).Size (0);
		var packet = Sprite ("seedPacket", -13, -0.26f).With<Drag> ().Box ().Size (0.8f);
		Sprite ("top", 0, 0.4f, true, packet);
		Sprite ("water", 14, -0.1f).With<Drag> ().Box ().Size (0.7f);

		Sprite ("melon_plant", 0.5f, 0.5f).Size (0);
		fruits.m1 = Sprite ("m1", 0.2f, 0.8f);
		fruits.m2 = Sprite ("m2", 0.8f, 0.8f);
		fruits.stems = new GameObject [9];
		for (int i = 0; i < 9; i++) fruits.stems [i] = Sprite ("stem", -1 + i * 0.3f, 0.9f).Size (0);
		fruits.melons = new GameObject [5];
		for (int i = 0; i < 5; i++) {
			fruits.melons [i] = Sprite (i == 0 ? "melon1" : "melon1 (" + i + ")", -1 + i * 0.6f, 1.4f).Size (0);
			if (i == 2 || i == 3) fruits.melons [i].Draggable ();
		}
		var basket = Sprite ("basket", -12, -1.63f);
		Sprite ("melonb1", -0.4f, 0.3f, false, basket).Box ().Size (0.4f);
		Sprite ("melonb2", 0.4f, 0.3f, false, basket).Box ().Size (0.4f);
		for (int i = 0; i < 5; i++) Sprite ("place" + (i + 1), -0.6f + i * 0.3f, 0.35f, false, basket).Tag ("grape2").Box ().Size (0.25f);

		// The grapes, the five to pick (0, 3, 5, 8 and 10) draggable.
		Sprite ("plant1", 0.3f, -1.24f, true, bed);
		Sprite ("plant2", 5.7f, -0.94f, true, bed);
		fruits.grapes = new GameObject [11];
		for (int i = 0; i < 11; i++) {
			float x = i < 6 ? -0.1f + i % 3 * 0.4f : 5.3f + (i - 6) % 3 * 0.4f, y = 0.3f + (i < 6 ? i / 3 : (i - 6) / 3) * 0.6f;
			fruits.grapes [i] = Sprite (i == 0 ? "g1" : "g1 (" + i + ")", x, y, true, bed).Tag ("grape1").Size (0);
			if (i == 0 || i == 3 || i == 5 || i == 8 || i == 10) fruits.grapes [i].Draggable ();
		}
		Click ("next", 0, 447, fruits.next);
	}
}
