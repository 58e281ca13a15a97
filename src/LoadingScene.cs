using UnityEngine;

/// <summary>
/// Script of the scene named "LoadingScene": opens the first scene of the level chosen on the
/// selection screen.
/// </summary>
public class LoadingScene : MonoBehaviour {

	/// <summary>
	/// The chosen level minus one, set by selection.chooseLevel.
	/// </summary>
	public static int SceneNumber;

	// Build index of each level's first scene; level 4, the farm, runs on from 5 to 9.
	static readonly int[] firstScene = { 2, 3, 4, 5, 10, 11, 12 };

	void Start () {
		Application.LoadLevel (firstScene [SceneNumber]);
	}
}
