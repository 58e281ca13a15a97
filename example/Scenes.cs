// The scenes of the build order, as the engine's scene files would hold them: each builder makes
// the objects its scripts look up, in their start state, and sets the scripts' fields. UI buttons
// sit on a 900 x 600 canvas; off it (like the level's next button before it slides in) they
// can't be pressed.
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static partial class Scenes {

	public static void Register () {
		Engine.AddScene ("MainMenu", Menu);
		Engine.AddScene ("selection", Selection);
		Engine.AddScene ("school", School);
		Engine.AddScene ("jungle", Jungle);
		Engine.AddScene ("CleanGarden", Garden);
		Engine.AddScene ("horses", () => Farm (5));
		Engine.AddScene ("cow", () => Farm (6));
		Engine.AddScene ("goats", () => Farm (7));
		Engine.AddScene ("henHouse", () => Farm (8));
		Engine.AddScene ("Collect_eggs", Eggs);
		Engine.AddScene ("fruits", FruitGarden);
		Engine.AddScene ("FeedKids", Feed);
		Engine.AddScene ("backHome", BackHome);
		Engine.AddScene ("LoadingScene", Loading);
	}

	static void Menu () {
		View ();
		Sound ("bgS").With<BgSoundScript> ();
		Sound ("click");
		Sprite ("title", 0, 6);
		var jeep = Sprite ("jeep", -12, -2.5f);
		Sprite ("t1", -0.8f, -0.6f, true, jeep);
		Sprite ("t2", 0.8f, -0.6f, true, jeep);
		var menu = Thing ("MainMenu", 0, 0).AddComponent<MainMenu> ();
		Click ("play", 0, -120, () => menu.nextScene (1));
		Click ("rate", -330, -240, () => menu.nextScene (2));
		Click ("moreGames", 330, -240, () => menu.nextScene (3));
	}

	/// <summary>
	/// Card 1 in the centre, the rest waiting on the right; all locked: faded, Button off.
	/// </summary>
	static void Selection () {
		View ();
		Sound ("click");
		var pick = Thing ("selection", 0, 0).AddComponent<selection> ();
		for (int i = 1; i <= 7; i++) {
			int level = i;
			var card = Click (i.ToString (), i == 1 ? 8 : 879, i == 1 ? -17 : -16, () => pick.chooseLevel (level));
			card.GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);
			card.GetComponent<Button> ().enabled = false;
		}
		pick.next = Click ("next", 390, -17, pick.nextLevel);
		pick.back = Click ("back", -390, -17, pick.Back);
	}

	static void Loading () {
		View ();
		Thing ("LoadingScene", 0, 0).With<LoadingScene> ();
	}
}
