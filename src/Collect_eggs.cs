/*
 * Runs an egg-collecting scene: a walking character moves into place, is swapped for a second
 * character object, a basket slides in, and five eggs start pulsing. next unlocks the following
 * level when the newest one was just played and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Collect_eggs : MonoBehaviour {
	/// <summary>
	/// Kept as a field because it starts inactive, and GameObject.Find cannot locate inactive
	/// objects.
	/// </summary>
	public GameObject chr;
	/// <summary>
	/// Active_chr pulses the first five entries, so at least five are required.
	/// </summary>
	public GameObject[] eggs;
	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;
		GameManager.Instance.dropno = 0;
		iTween.MoveTo (GameObject.Find ("chr1"), iTween.Hash ("x", 3.83f, "y", -0.7f, "time", 4f, "easetype", iTween.EaseType.linear));	
		StartCoroutine ("Active_chr");
	}
	
	/// <summary>
	/// The four-second wait matches chr1's four-second walk started in Start.
	/// </summary>
	IEnumerator Active_chr(){
			yield return new WaitForSeconds(4f);
		GameObject.Find ("chr1").GetComponent<Animator> ().enabled=false;
		GameObject.Find ("chr1").SetActive (false);
		chr.SetActive (true);
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", -3.52f, "y", -1.82f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		// Hard-coded 5 must match the eggs array length.
		for(int i=0;i<5;i++)
		{
			iTween.ScaleTo (eggs [i], iTween.Hash ("x",1.4f, "y", 1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}
	}
	
	public void next(){

        GameManager.Instance.open_card = 5;
        GameManager.Instance.from_menu = false;

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Raises levelinfo only when the played level equals it, for example 5 and 5 becomes 6.
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("levelinfo")){
			PlayerPrefs.SetInt("levelinfo",PlayerPrefs.GetInt("levelinfo")+1);}
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y",406f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel(1);				
		}	
	}
}
