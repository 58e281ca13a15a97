/*
 * Drives the menu (scene 0), the selection (scene 1) and LoadingScene (scene 13) and checks scene
 * changes, printed output, the PlayerPrefs keys levelinfo and level, and GameManager flags. The
 * bgS music object is followed by identity across scenes. Cards are checked by whether they are
 * enabled, by their alpha and by their x position.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void Menu_plays_music_shows_banner_and_intro_then_opens_selection () {
		var start = Play.Begin ();
		Assert.Contains ("sound: bgS", start);
		Assert.Contains ("ad: banner at the bottom", start);
		// A fresh start stores levelinfo 1, so only card 1 is unlocked, as
		// A_locked_card_does_nothing relies on.
		Assert.Equal (1, PlayerPrefs.GetInt ("levelinfo"));

		Play.Do ("wait 5");
		Assert.Equal (1.57f, Play.At ("title").y, 2);
		Assert.Equal (-1.75f, Play.At ("jeep").x, 2);
		var wheel = GameObject.Find ("t1").transform.localEulerAngles.z;
		Play.Do ("wait 1");
		// After the intro the t1 wheel angle stays fixed, while the scale of play keeps changing.
		Assert.Equal (wheel, GameObject.Find ("t1").transform.localEulerAngles.z);
		var pulse = GameObject.Find ("play").transform.localScale.x;
		Play.Do ("wait 0.5");
		Assert.NotEqual (pulse, GameObject.Find ("play").transform.localScale.x);

		Assert.Contains ("url: ", Play.Do ("press rate"));
		Assert.Contains ("url: ", Play.Do ("press moreGames"));
		// Rate and moreGames print a url line and leave scene 0 loaded.
		Assert.Equal (0, Application.loadedLevel);

		Assert.Contains ("scene 1: selection", Play.Do ("press play"));
		Assert.True (GameManager.Instance.from_menu);
	}

	[Fact]
	public void Escape_on_the_menu_quits () {
		Play.Begin ();
		Assert.Contains ("quit", Play.Do ("key Escape"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void A_saved_unlock_stays () {
		Play.Begin ();
		PlayerPrefs.SetInt ("levelinfo", 3);
		Play.Do ("press play", "key Escape");
		// A stored 3 survives a trip into the selection and back to the menu.
		Assert.Equal (3, PlayerPrefs.GetInt ("levelinfo"));
	}

	[Fact]
	public void Music_lives_through_the_levels_until_the_selection_is_left_with_escape () {
		Play.Begin ();
		var music = GameObject.Find ("bgS");
		Play.Do ("press play", "press 1", "wait 1");
		Assert.Equal (2, Application.loadedLevel);
		// Assert.Same shows the one bgS object carries from the menu into scene 2.
		Assert.Same (music, GameObject.Find ("bgS"));
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);

		Play.Do ("key Escape");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Same (music, GameObject.Find ("bgS"));

		Assert.Contains ("sound: bgS", Play.Do ("key Escape"));
		Assert.Equal (0, Application.loadedLevel);
		// Going back to the menu plays bgS again and leaves exactly one bgS, which is a new
		// object, so the old one is gone.
		Assert.Single (Engine.Objects, o => o.name == "bgS");
		Assert.NotSame (music, GameObject.Find ("bgS"));
	}

	[Fact]
	public void Selection_unlocks_cards_slides_them_and_opens_the_chosen_level () {
		Play.Begin ();
		PlayerPrefs.SetInt ("levelinfo", 3);
		Play.Do ("press play");
		for (int card = 1; card <= 7; card++) {
			Assert.Equal (card <= 3, GameObject.Find (card.ToString ()).GetComponent<Button> ().enabled);
			// With levelinfo 3, cards 1 to 3 are enabled at full alpha and cards 4 to 7 are
			// disabled at alpha 0.5.
			Assert.Equal (card <= 3 ? 1 : 0.5f, GameObject.Find (card.ToString ()).GetComponent<Image> ().color.a);
		}
		Assert.Equal (8, Play.At ("1").x);
		Assert.Null (GameObject.Find ("back"));

		// Six presses of next go from card 1 to card 7. Passed cards rest at -935 and the shown
		// card at 8, and next is removed on the last card.
		for (int card = 2; card <= 7; card++) Play.Do ("press next", "wait 2");
		Assert.Equal (-935, Play.At ("6").x, 1);
		Assert.Equal (8, Play.At ("7").x, 1);
		Assert.Null (GameObject.Find ("next"));

		// Four presses of back go from card 7 to card 3, so card 4 lies ahead at 879.
		for (int card = 6; card >= 3; card--) Play.Do ("press back", "wait 2");
		Assert.Equal (879, Play.At ("4").x, 1);
		Assert.Equal (8, Play.At ("3").x, 1);
		Assert.NotNull (GameObject.Find ("next"));

		Assert.Contains ("scene 13: LoadingScene", Play.Do ("press 3"));
		// Pressing unlocked card 3 opens LoadingScene and stores 3 under level.
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
	}

	[Fact]
	public void A_locked_card_does_nothing () {
		Play.Begin ();
		Play.Do ("press play", "press next", "wait 2");
		// With levelinfo 1, card 2 is locked, so the press is refused, the scene stays 1 and level
		// stays 0.
		Assert.Contains ("2 can't be pressed now", Play.Do ("press 2"));
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
	}

	[Theory]
	[InlineData (1, 2)]
	[InlineData (4, 5)]
	[InlineData (7, 12)]
	public void Loading_scene_opens_the_levels_first_scene (int level, int scene) {
		var printed = Play.Level (level, 7);
		// Carriage returns are stripped so the check holds with either line ending. The pairs map
		// level 1 to scene 2, level 4 to scene 5 and level 7 to scene 12.
		Assert.Contains ("scene 13: LoadingScene\nscene " + scene + ": ", printed.Replace ("\r", ""));
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void After_level_6_the_selection_opens_on_card_7_with_next_hidden () {
		Play.Level (1, 7);
		GameManager.Instance.from_menu = false;
		GameManager.Instance.open_card = 7;
		// With from_menu false and open_card 7, Escape from the level reopens the selection on
		// card 7.
		Play.Do ("key Escape");
		for (int card = 1; card < 7; card++) Assert.Equal (-935, Play.At (card.ToString ()).x, 1);
		Assert.Equal (8, Play.At ("7").x, 1);
		Assert.Null (GameObject.Find ("next"));
		Assert.NotNull (GameObject.Find ("back"));
	}
}
