using System;
using UnityEngine;
using Xunit;

public class FarmTests {

	/// <summary>
	/// The fence that ends scenes 5 to 8, from its first plank to the last bolt.
	/// </summary>
	static string Fence () {
		// ctr starts at 1 and each accepted rail adds one, so after rail i it is i + 2.
		Play.Do ("wait 2.1");
		string[] rails = { "h_r1", "h_r2", "h_r3", "h2_r1", "h2_r2", "h2_r3" };
		for (int i = 0; i < 6; i++) {
			Play.Do ("drag h_r " + rails [i], "wait 3.4");
			Assert.Equal (i + 2, GameManager.Instance.ctr);
		}
		Play.Do ("press boltbtn1", "wait 3.1");
		// Bolts 1 to 4 hold the horizontal rails. Bolts 5 to 18 come after the seven uprights.
		Hammer (1, 4);
		Play.Do ("wait 2");
		for (int i = 1; i <= 7; i++) Play.Do ("drag v_f v_f" + i, "wait 3.4");
		// 7 after the rails plus 7 uprights gives 14.
		Assert.Equal (14, GameManager.Instance.ctr);
		Play.Do ("press boltbtn1", "wait 3.1");
		// The output of the last blow is returned, so callers can check whether the completion
		// sound follows it.
		return Hammer (5, 18);
	}

	/// <summary>
	/// The fence, then, as in every farm scene but the goats', the completion sound and next.
	/// </summary>
	static void FenceThenNext () {
		Assert.Contains ("sound: comS", Fence () + Play.Do ("wait 2.5"));
		// Next counts as shown once it reaches y 166.
		Assert.Equal (166, Play.At ("next").y, 1);
	}

	/// <summary>
	/// Swings the hammer so its head lands on each bolt in turn; the bolt shrinks away.
	/// </summary>
	static string Hammer (int first, int last) {
		string printed = "";
		for (int bolt = first; bolt <= last; bolt++) {
			var at = Play.At ("bolt" + bolt);
			// The offset (-1.05, -0.36) brings the hammer's head, not its pivot, onto the bolt.
			// Invariant formatting keeps a decimal point in any culture.
			printed = Play.Do (FormattableString.Invariant ($"drag hammer {at.x - 1.05f} {at.y - 0.36f}"), "wait 4.2");
			Assert.Contains ("sound: hamS", printed);
			Assert.Equal (bolt, GameManager.Instance.count);
			// A struck bolt shrinks to scale 0.
			Assert.Equal (0, GameObject.Find ("bolt" + bolt).transform.localScale.x, 2);
		}
		return printed;
	}

	[Fact]
	public void Horses_fence_is_built_and_next_opens_the_cow_scene_only () {
		Play.Level (4, 4);
		Assert.Equal (5, Application.loadedLevel);
		FenceThenNext ();
		var next = Play.Do ("press next");
		Assert.Contains ("scene 6: cow", next);
		// Scene 6 must load alone, with no skip on to scene 7.
		Assert.DoesNotContain ("scene 7", next);
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void Cow_is_washed_and_milked_then_the_fence_opens_the_goats () {
		Play.Farm (6);
		Assert.Contains ("sound: cowS", Play.Do ("wait 6.1"));
		Play.Do ("drag sponge2 -0.43 0.09", "wait 6.1");
		Assert.Null (GameObject.Find ("dirt"));
		Play.Do ("drag pipe -0.43 0.09", "wait 7.6");
		Assert.Equal (2, GameObject.Find ("mud").transform.localScale.x, 1);
		Assert.False (GameObject.Find ("bubble1").GetComponent<SpriteRenderer> ().enabled);
		Play.Do ("drag towel 0.7 -0.1", "wait 8.6");
		Assert.Equal (0, GameObject.Find ("drop5").transform.localScale.x, 2);
		Play.Do ("drag milkPipe cowGo1", "drag milkPipe2 cowGo2");
		Assert.Contains ("sound: fenceS", Play.Do ("wait 14.1"));
		FenceThenNext ();
		Assert.Contains ("scene 7: goats", Play.Do ("press next"));
	}

	[Fact]
	public void Goats_are_fed_after_the_fence_and_next_opens_the_hen_house () {
		Play.Farm (7);
		// In the goats' scene the fence ends without the completion sound. The hammer is removed,
		// and the sound comes after feeding.
		Assert.DoesNotContain ("sound: comS", Fence ());
		Assert.Null (GameObject.Find ("hammer"));
		Play.Do ("wait 4.1", "drag goatFood goatFood2");
		Assert.Contains ("sound: comS", Play.Do ("wait 6.1"));
		Play.Do ("wait 3.1");
		Assert.Equal (166, Play.At ("next").y, 1);
		Assert.Contains ("scene 8: henHouse", Play.Do ("press next"));
	}

	[Fact]
	public void Hen_house_is_traced_cut_out_and_built_then_the_fence_opens_the_eggs () {
		Play.Farm (8);
		Play.Do ("wait 4.1", "drag pencil u55", "drag upperpart2 upperpart3");
		Assert.Null (GameObject.Find ("u1"));
		Play.Do ("drag pencil m40", "drag middlep1a middlepart3");
		Play.Do ("drag pencil w19", "drag window1 window3");
		Play.Do ("drag pencil d40", "drag door1 door3", "wait 5.1");
		Play.Do ("drag middlepart3 middlep1", "drag upperpart3 upperpart", "drag window3 window");
		Assert.Contains ("sound: henS", Play.Do ("drag door3 door"));
		Assert.True (GameManager.Instance.flag2);
		FenceThenNext ();
		Assert.Contains ("scene 9: Collect_eggs", Play.Do ("press next"));
	}

	[Fact]
	public void Eggs_go_into_the_basket_and_level_5_is_unlocked () {
		Play.Farm (9);
		Play.Do ("wait 8.1");
		Assert.NotNull (GameObject.Find ("chr"));
		Assert.Null (GameObject.Find ("chr1"));
		Play.Do ("drag egg1 place1", "drag \"egg1 (1)\" place2", "drag \"egg1 (2)\" place3", "drag \"egg1 (3)\" place4", "drag \"egg1 (4)\" place5", "wait 1.1");
		Assert.Equal (5, GameManager.Instance.dropno);
		Assert.Equal (166, Play.At ("next").y, 1);
		Play.Do ("press next");
		Play.OnSelection (5);
	}

	[Fact]
	public void A_plank_dropped_on_another_slot_than_the_hints_is_not_placed () {
		// A wrong slot leaves ctr at 1, keeps the hint hidden and returns the plank to x -2.47.
		Play.Farm (5);
		Play.Do ("wait 2.1", "drag h_r h_r2");
		Assert.Equal (1, GameManager.Instance.ctr);
		Assert.False (GameObject.Find ("h_r2").GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (-2.47f, Play.At ("h_r").x, 2);
	}
}
