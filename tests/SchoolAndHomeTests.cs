/*
 * Plays level 1, where each press of the start button calls one of the four children to the jeep
 * before it drives off. Plays level 7, where the car is driven by holding numbered buttons and
 * drops the children off in reverse order before the game returns to the main menu. A third test
 * holds a drive button out of turn.
 */
using UnityEngine;
using Xunit;

public class SchoolAndHomeTests {

	[Fact]
	public void School_calls_the_four_children_drives_off_and_unlocks_level_2 () {
		Play.Level (1, 1);
		string[] calls = { "callbill", "callAna", "callM", "callLilly" };
		for (int child = 1; child <= 4; child++) {
			Assert.Contains ("sound: " + calls [child - 1], Play.Do ("press srt_btn", "wait 4"));
			Assert.Null (GameObject.Find ("srt_btn"));
			Play.Do ("wait 4.1");
			Assert.NotNull (GameObject.Find ("ch" + child + "Sit"));
			// ctr reads child + 1 after each seating: 2 after the first child and 5 after the
			// fourth.
			Assert.Equal (child + 1, GameManager.Instance.ctr);
		}
		Assert.Contains ("sound: carS", Play.Do ("press srt_btn", "wait 8.5"));
		Assert.True (Play.At ("jeep").x > 9);
		var wheel = GameObject.Find ("w1").transform.localEulerAngles.z;
		Play.Do ("wait 1");
		// An unchanged wheel angle one second apart shows that the wheels have stopped turning.
		Assert.Equal (wheel, GameObject.Find ("w1").transform.localEulerAngles.z);
		Assert.Equal (166, Play.At ("Next").y, 1);

		Play.Do ("press Next");
		Play.OnSelection (2);
	}

	[Fact]
	public void Back_home_drops_the_children_off_in_four_stops_then_goes_to_the_menu () {
		Play.Level (7, 7);
		Play.Do ("hold btn1 6");
		Assert.InRange (Play.At ("bg").x, -65.5f, -64.5f);
		Assert.Null (GameObject.Find ("btn2"));
		var trip = Play.Do ("hold btn1 9");
		Assert.True (Play.At ("bg").x > -64.4f);
		Assert.Null (GameObject.Find ("btn1"));

		for (int stop = 1; stop <= 4; stop++) {
			// Children leave in reverse order: stop 1 drops child 4 and stop 4 drops child 1,
			// which the order of the bye sounds below also checks.
			int child = 5 - stop;
			trip += Play.Do ("wait 6.1");
			Assert.Equal (stop + 1, GameManager.Instance.ctr);
			Assert.Null (GameObject.Find ("chr" + child));
			Assert.NotNull (GameObject.Find ("ch" + child));
			if (stop < 4) trip += Play.Do ("hold btn" + (stop + 1) + " 25");
		}
		Assert.Matches ("(?s)byeLilly.*byeM.*byeAna.*byebill", trip);
		Assert.Contains ("sound: comS", Play.Do ("wait 9"));
		Assert.Equal (166, Play.At ("next").y, 1);

		var end = Play.Do ("press next");
		Assert.Contains ("ad: full screen", end);
		Assert.Contains ("scene 0: MainMenu", end);
		Assert.Single (Engine.Objects, o => o.name == "bgS");
	}

	[Fact]
	public void A_drive_button_out_of_turn_does_nothing () {
		Play.Level (7, 7);
		Play.Do ("hold btn1 15", "hold btn2 3");
		Assert.Equal (1, GameManager.Instance.ctr);
		Assert.False (GameManager.Instance.move_car);
		Assert.True (Play.At ("bg").x < -64);
	}
}
