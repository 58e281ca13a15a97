/*
 * Builds level 1's start state: four children, each with a walking sprite by the road, a hidden
 * back view at the jeep, eyes, and an inactive seated copy inside the jeep, all handed to
 * SchoolScript.
 */
using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 1: the children wait by the road on the right; the start button calls them into the
	/// jeep one by one.
	/// </summary>
	static void School () {
		View ();
		foreach (var name in new [] { "click", "callbill", "callAna", "callM", "callLilly", "carS" }) Sound (name);
		var jeep = Sprite ("jeep", -1.75f, -1.2f);
		Sprite ("w1", -1.1f, -0.9f, true, jeep);
		Sprite ("w2", 1.1f, -0.9f, true, jeep);
		var school = Thing ("school", 0, 0).AddComponent<SchoolScript> ();
		school.closeEyes = Sprite ("closeEyes", 4.5f, 1.2f);
		// Sized 5 so that index i matches child i; slot 0 stays null.
		var eyes = new GameObject [5];
		var seated = new GameObject [5];
		for (int i = 1; i <= 4; i++) {
			Sprite ("ch" + i + "walk", 3.5f + i, -0.61f).Anim (false).Size (0.5f);
			Sprite ("ch" + i + "back", -1.76f, -0.61f, false).Anim (false).Size (0.5f);
			eyes [i] = Sprite ("ch" + i + "_ce", 3.5f + i, -0.3f);
			seated [i] = Sprite ("ch" + i + "Sit", -1.9f + i * 0.2f, 0.5f, true, jeep).Off ();
		}
		(school.ch1_ce, school.ch2_ce, school.ch3_ce, school.ch4_ce) = (eyes [1], eyes [2], eyes [3], eyes [4]);
		(school.ch1Sit, school.ch2Sit, school.ch3Sit, school.ch4Sit) = (seated [1], seated [2], seated [3], seated [4]);
		school.srt_btn = Click ("srt_btn", 0, -240, school.onStart);
		// Above the canvas edge, so it can't be pressed at first.
		Click ("Next", 0, 447, school.nextbtn);
	}
}
