/*
 * Plays level 2 through Play's commands. The full test drives in, fills the road with four stones,
 * cages the tiger, fells the trees and checks that card 3 is then unlocked. The other test checks
 * that a stone dropped away from its slot is put back.
 */
using UnityEngine;
using Xunit;

public class JungleTests {

	[Fact]
	public void Jungle_fills_the_road_cages_the_tiger_fells_the_trees_and_unlocks_level_3 () {
		Play.Level (2, 2);
		Play.Do ("wait 3.1", "hold btn1 16");
		Assert.True (Play.At ("bg").x < -8.1f);
		Assert.Null (GameObject.Find ("btn1"));
		for (int i = 1; i <= 4; i++) Play.Do ("drag stone" + i + " stone" + i + "a");
		// GameManager.ctr reads 4 once each stone has been dropped on its matching slot. A missed
		// drop leaves it at 0, as the second test checks.
		Assert.Equal (4, GameManager.Instance.ctr);

		// (?s) lets .* cross line breaks, so the pattern only requires tigerS to be printed
		// somewhere before catchAni.
		Assert.Matches ("(?s)tigerS.*catchAni", Play.Do ("hold btn2 33", "wait 12"));
		Play.Do ("drag stick stick1");
		Play.Do ("press rodbtn", "press rodbtn", "wait 1.2");
		Assert.Null (GameObject.Find ("rodbtn"));
		Play.Do ("drag net tiger2");
		Assert.True (GameObject.Find ("tail2").GetComponent<SpriteRenderer> ().enabled);
		Play.Do ("drag Cage Cage2", "wait 6.2");
		Assert.True (GameObject.Find ("tiger2a").GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (166, Play.At ("Next").y, 1);

		Assert.Contains ("sound: cutWoodS", Play.Do ("press Next", "wait 9.2"));
		Assert.Contains ("in adddragtocutter", Play.Do ("drag saw 0.96 -1.83", "wait 5.5"));
		Assert.Equal (-1.12f, Play.At ("tree1").y, 2);
		Play.Do ("drag saw 1.85 -2.36", "wait 4.5");
		Assert.Null (GameObject.Find ("saw"));
		Assert.Equal (-2.8f, Play.At ("tree3").y, 2);
		Play.Do ("drag tree2 tree2a", "drag tree3 tree3a", "wait 7.5");
		Assert.True (Play.At ("Car").x > 24);
		Assert.Equal (166, Play.At ("Next").y, 1);

		Play.Do ("press Next");
		Play.OnSelection (3);
	}

	[Fact]
	public void A_missed_drop_puts_the_stone_back_and_the_hand_on_it () {
		Play.Level (2, 2);
		Play.Do ("wait 3.1", "hold btn1 16");
		var rest = Play.At ("stone1");
		Play.Do ("drag stone1 0 0");
		Assert.Equal (rest, Play.At ("stone1"));
		Assert.Equal (new Vector3 (3.08f, -0.09f), Play.At ("hand"));
		Assert.Equal (0, GameManager.Instance.ctr);
		Assert.Null (GameObject.Find ("btn2"));
	}
}
