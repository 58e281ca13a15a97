// Plays the game through the example's host, as a player typing commands would.
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Play {
	static StringWriter output;

	/// <summary>
	/// A new run on the main menu, with what it printed.
	/// </summary>
	public static string Begin () {
		Engine.Output = output = new StringWriter ();
		Host.Begin ();
		return Take ();
	}

	/// <summary>
	/// A new run with levels 1 to unlocked open, on level's first scene, reached from the menu
	/// through the selection screen.
	/// </summary>
	public static string Level (int level, int unlocked) {
		Begin ();
		PlayerPrefs.SetInt ("levelinfo", unlocked);
		Do ("press play");
		for (int card = 1; card < level; card++) Do ("press next", "wait 2");
		return Do ("press " + level);
	}

	/// <summary>
	/// A new run on one of level 4's farm scenes, opened as the scene before it opens it.
	/// </summary>
	public static string Farm (int scene) {
		Begin ();
		PlayerPrefs.SetInt ("level", 4);
		PlayerPrefs.SetInt ("levelinfo", 4);
		Application.LoadLevel (scene);
		Engine.Frame ();
		return Take ();
	}

	/// <summary>
	/// Carries out the commands; returns what they printed, which must hold no error.
	/// </summary>
	public static string Do (params string[] commands) {
		foreach (var command in commands) Host.Run (command);
		var printed = Take ();
		Assert.DoesNotContain ("error:", printed);
		return printed;
	}

	static string Take () {
		var printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	public static Vector3 At (string name) {
		return GameObject.Find (name).transform.position;
	}

	/// <summary>
	/// After a level: the selection screen centred on the next card, which is now unlocked.
	/// </summary>
	public static void OnSelection (int card) {
		Assert.False (GameManager.Instance.from_menu);
		Assert.Equal (card, GameManager.Instance.open_card);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (card, PlayerPrefs.GetInt ("levelinfo"));
		Assert.Equal (8, At (card.ToString ()).x, 1);
		Assert.True (GameObject.Find (card.ToString ()).GetComponent<UnityEngine.UI.Button> ().enabled);
		Assert.Equal (card > 1, GameObject.Find ("back") != null);
		Assert.Equal (card < 7, GameObject.Find ("next") != null);
	}
}
