/*
 * Plays level 6 from start to finish through Play's commands, asserting the sounds and effects
 * printed and the scales and positions of scene objects after each step, then presses next and
 * checks that the selection screen opens on an unlocked card 7.
 */
using UnityEngine;
using Xunit;

public class FeedTests {

	[Fact]
	public void Kids_are_fed_milk_egg_melon_and_grapes_which_unlocks_level_7 () {
		Play.Level (6, 6);
		Assert.Contains ("sound: matchStickS", Play.Do ("wait 4", "drag match_stick -3.04 -2.27"));
		Assert.Contains ("sound: fireS", Play.Do ("drag match_stick fire1", "wait 7.1"));
		Play.Do ("drag grill grill2", "wait 3.1", "drag pan pan2");
		Assert.Contains ("effect: pour_milk", Play.Do ("drag jug -2.5 0.4", "wait 16.1"));
		Assert.Equal (1, GameObject.Find ("milkLayer").transform.localScale.x, 2);
		Play.Do ("drag pan2 1 -0.5", "wait 14.1");
		Assert.Equal (1, GameObject.Find ("glass2").transform.localScale.x, 2);
		Assert.Contains ("effect: pour_water", Play.Do ("drag bucket -2.38 0.5", "wait 11.1"));
		Play.Do ("drag \"e1 (2)\" egg1", "wait 5.1", "drag egg1 egg2", "wait 2.1");
		Assert.Contains ("sound: eggCrackS", Play.Do ("tap egg2", "wait 19.1"));
		// The loop checks that ch1 to ch4 all exist before the egg white and the glass are
		// dragged.
		for (int i = 1; i <= 4; i++) Assert.NotNull (GameObject.Find ("ch" + i));
		Play.Do ("drag egg_white 0.4 1.5", "wait 6.1", "drag glass -0.7 1.5", "wait 10.1");
		Assert.Equal (0, GameObject.Find ("glass2").transform.localScale.x, 2);
		Play.Do ("drag melonp2 -1.85 1.5", "wait 4.1", "drag gr1 -3.1 1.5", "wait 5.1");
		Assert.Equal (166, Play.At ("next").y, 1);
		Play.Do ("press next");
		Play.OnSelection (7);
	}
}
