/*
 * Plays level 5 through a helper that runs from the digging to the melons in the basket. One test
 * then waters both grape plants and picks five grapes to unlock level 6. The other drops the can
 * on the right plant first.
 */
using UnityEngine;
using Xunit;

public class FruitsTests {

	/// <summary>
	/// Plays level 5 from the digging to the melons in the basket, when the can comes for the grapes.
	/// </summary>
	static void GrowMelons () {
		Play.Level (5, 5);
		Assert.Contains ("sound: Dig", Play.Do ("wait 3.1", "drag tool h2", "wait 1.1"));
		Play.Do ("drag tool mud", "wait 3.1");
		Assert.Equal (1, GameObject.Find ("mud").transform.localScale.x, 2);
		Assert.Contains ("sound: Dig", Play.Do ("drag tool h1", "wait 1.1"));
		Play.Do ("drag tool mud", "wait 5.1");
		Assert.Equal (-7.38f, Play.At ("seedPacket").x, 2);
		Play.Do ("drag seedPacket 0.3 -0.7", "wait 7.1");
		Assert.True (GameObject.Find ("seed").GetComponent<SpriteRenderer> ().enabled);
		Play.Do ("drag tool mud", "drag tool mud3");
		Assert.Contains ("sound: textS2", Play.Do ("wait 6.1"));
		Play.Do ("drag water 1 0", "wait 19.1");
		Assert.Equal (1, GameObject.Find ("melon_plant").transform.localScale.x, 2);
		Play.Do ("drag \"melon1 (2)\" melonb1", "drag \"melon1 (3)\" melonb2", "wait 9.1");
		Assert.Equal (-3.5f, Play.At ("bg").x, 2);
	}

	[Fact]
	public void Melons_and_grapes_are_grown_and_picked_which_unlocks_level_6 () {
		GrowMelons ();
		// The plant at x -3.2 is watered before the one at 2.2. Afterwards m1 is gone and the
		// basket has moved to x 7.89.
		Play.Do ("drag water -3.2 -1.2", "wait 20.1", "drag water 2.2 -0.9", "wait 28.1");
		Assert.Null (GameObject.Find ("m1"));
		Assert.Equal (7.89f, Play.At ("basket").x, 2);
		Play.Do ("drag g1 place1", "drag \"g1 (3)\" place2", "drag \"g1 (5)\" place3", "drag \"g1 (8)\" place4");
		Assert.Contains ("sound: comS", Play.Do ("drag \"g1 (10)\" place5", "wait 1.1"));
		Assert.Equal (166, Play.At ("next").y, 1);
		Play.Do ("press next");
		Play.OnSelection (6);
	}

	[Fact]
	public void The_can_waters_the_left_grape_plant_first () {
		GrowMelons ();
		// When the can is dropped at the right plant first, one second later it sits at (8.6,
		// -2.41), and no waterS sound follows within nine seconds.
		Play.Do ("drag water 2.2 -0.9", "wait 1");
		Assert.Equal (new Vector3 (8.6f, -2.41f), Play.At ("water"));
		Assert.DoesNotContain ("waterS", Play.Do ("wait 9"));
	}
}
