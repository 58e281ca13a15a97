/*
 * Tests level 3 by scripting drags, taps, presses and waits through Play and checking
 * GameManager.Instance.ctr, object positions and the lines each step prints. CleanToTheBucket is
 * the shared run-up for the first two facts, which then finish the bucket drop or miss it. The
 * last fact checks a drop that misses the basket.
 */
using UnityEngine;
using Xunit;

public class GardenTests {

	/// <summary>
	/// Plays level 3 up to the bucket: both parts' litter and leaves, sponge, hose, towel, handle.
	/// </summary>
	static void CleanToTheBucket () {
		Play.Level (3, 3);
		// Eight drops, g1 to g8, raise ctr from 1 to 9, one per counted drop, since a fresh level
		// already reads 1.
		for (int i = 1; i <= 8; i++) Play.Do ("drag g" + i + " basket");
		Assert.Equal (9, GameManager.Instance.ctr);
		Assert.True (Cursor.visible);
		// Dragging the tool and waiting moves ctr from 9 to 16 without any more litter drops.
		Play.Do ("wait 3.2", "drag tool 6 -1", "wait 1.1");
		Assert.Equal (16, GameManager.Instance.ctr);
		Play.Do ("press movbtn", "wait 5.1");
		// The second part's eight drops, g16 to g23, take ctr from 16 to 24.
		for (int i = 16; i <= 23; i++) Play.Do ("drag g" + i + " basket");
		Assert.Equal (24, GameManager.Instance.ctr);
		Play.Do ("wait 3.2", "drag tool 7.55 4.5", "wait 10.5");
		Assert.Equal (33, GameManager.Instance.ctr);
		Assert.True (Play.At ("basket").x > 10);

		Play.Do ("drag sponge 2 -2.5", "wait 6.2");
		Assert.Null (GameObject.Find ("fungus1"));
		Play.Do ("drag pipe_g 2 -2.5", "wait 6.2");
		Assert.False (GameObject.Find ("bubble1").GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (1, GameObject.Find ("drop1").transform.localScale.x);
		// Play.Do returns what the steps printed, so Contains checks that an effect line appeared.
		Assert.Contains ("effect: Gud2", Play.Do ("drag towel1 3 -2.5", "wait 7.2"));
		Assert.Equal (5, GameManager.Instance.dropno);
		Assert.Contains ("sound: pulleyS", Play.Do ("tap handle", "wait 5.2"));
		Assert.True (Cursor.visible);
	}

	[Fact]
	public void Garden_is_cleaned_and_the_bucket_drawn_up_which_unlocks_level_4 () {
		CleanToTheBucket ();
		Play.Do ("drag bucket_w bucket2", "wait 1.1");
		Assert.Equal (166, Play.At ("next").y, 1);
		Play.Do ("press next");
		Play.OnSelection (4);
	}

	[Fact]
	public void A_missed_bucket_drop_points_the_hand_at_the_bucket () {
		CleanToTheBucket ();
		Play.Do ("drag bucket_w 0 0");
		// A drop away from bucket2 puts bucket_w back at the spot the hand points to.
		Assert.Equal (new Vector3 (6.64f, 0.68f), Play.At ("hand"));
		Assert.Equal (new Vector3 (6.64f, 0.68f), Play.At ("bucket_w"));
	}

	[Fact]
	public void Litter_dropped_beside_the_basket_is_not_counted () {
		Play.Level (3, 3);
		Play.Do ("drag g1 -1.5 -2.2");
		Assert.Equal (1, GameManager.Instance.ctr);
		// A missed drop sends g1 back to (-8, 3) and leaves ctr at 1.
		Assert.Equal (new Vector3 (-8, 3), Play.At ("g1"));
	}
}
