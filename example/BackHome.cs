/*
 * Builds level 7's scene: sounds, the scrolling road, the car with four seated children, and each
 * child's walking figure and house copy on the road, then hands the houses, eyes, closed eyes and
 * hold buttons to the backHome script.
 */
using UnityEngine;
using static Build;

public static partial class Scenes {

	/// <summary>
	/// Level 7: the car stays in the middle while the road (bg) scrolls under it. Each child's
	/// house is on bg, where the car stands at that child's stop: bg stops near x -64.1, -46.1,
	/// -26.5 and -7.7.
	/// </summary>
	static void BackHome () {
		View ();
		foreach (var name in new [] { "carS", "click", "comS", "byeLilly", "byeM", "byeAna", "byebill" }) Sound (name);
		var road = Sprite ("bg", -66, 0);
		var car = Sprite ("Car", -1.5f, -1);
		Sprite ("t1", -1, -0.6f, true, car);
		Sprite ("t2", 1, -0.6f, true, car);
		var home = Thing ("backHome", 0, 0).AddComponent<backHome> ();
		home.t_ce = Sprite ("t_ce", 0.9f, 0.6f, true, car);
		var seats = new GameObject [5];
		var eyes = new GameObject [5];
		var closed = new GameObject [5];
		var houses = new GameObject [5];
		// Both arrays are indexed by child number 1 to 4, and slot 0 is never used.
		float[] walkFrom = { 0, 6.3f, 25.1f, 44.8f, 62.7f }, house = { 0, 4.83f, 23.5f, 43.4f, 60.9f };
		for (int i = 1; i <= 4; i++) {
			seats [i] = Sprite ("ch" + i, -1.2f + i * 0.4f, 0.3f, true, car);
			eyes [i] = Sprite ("eyes" + i, 0, 0.2f, true, seats [i]);
			closed [i] = Sprite ("ch" + i + "_ce", 0, 0.2f, true, seats [i]);
			Sprite ("chr" + i, walkFrom [i], -0.6f, false, road);
			// Each house copy starts inactive but with its sprite on, so activating it is enough
			// to show it.
			houses [i] = Sprite ("ch" + i, house [i], -0.6f, true, road).Off ();
		}
		(home.ch1, home.ch2, home.ch3, home.ch4) = (houses [1], houses [2], houses [3], houses [4]);
		(home.eyes1, home.eyes2, home.eyes3, home.eyes4) = (eyes [1], eyes [2], eyes [3], eyes [4]);
		(home.ch1_ce, home.ch2_ce, home.ch3_ce, home.ch4_ce) = (closed [1], closed [2], closed [3], closed [4]);
		home.btn1 = Hold ("btn1", 380, -230, home.movedown1, home.moveUp);
		// All four buttons share one spot, and only btn1 starts active, so btn2 to btn4 can't be
		// pressed until something activates them.
		home.btn2 = Hold ("btn2", 380, -230, home.movedown2, home.moveUp).Off ();
		home.btn3 = Hold ("btn3", 380, -230, home.movedown3, home.moveUp).Off ();
		home.btn4 = Hold ("btn4", 380, -230, home.movedown4, home.moveUp).Off ();
		// At y 447 the next button lies off the 300-high canvas, so it can't be pressed until it
		// is moved on.
		Click ("next", 0, 447, home.next_btn);
	}
}
