/*
 * Runs the main menu: it resets menu-related GameManager fields, keeps the background music
 * playing, shows a bottom banner and makes sure at least level 1 is unlocked. Update asks for the
 * title, play button and jeep tweens again on every frame, and nextScene turns button indexes into
 * a scene load or a store page.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
    
	void Start() {
		GameManager.Instance.levelinfo = 0;
		GameManager.Instance.open_card = 0;
		// The music is started only if it is not already playing, so coming back to the menu does
		// not restart the track.
		if (!GameObject.Find ("bgS").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("bgS").GetComponent<AudioSource> ().Play ();
		}
		Camera.main.aspect=1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
		// PlayerPrefs.GetInt gives 0 for a missing key, so on the first run levelinfo becomes 1;
		// JungleScenes.next_btn compares against it to unlock the next level.
		if(PlayerPrefs.GetInt("levelinfo")==0) {
			PlayerPrefs.SetInt("levelinfo",1);
		}
	}
	
	/// <summary>
	/// The 2 s wait matches the title's 2 s bounce-in. Update starts this coroutine again on every
	/// frame.
	/// </summary>
	IEnumerator scale_title() {
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.03f,"y",1.03f,"time",1f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}

	void Update() {
	   if (Input.GetKey (KeyCode.Escape)) {
		   Application.Quit ();
		}
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.1f,"y",1.1f,"time",1f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("y",1.57f,"time",2f,"easetype",iTween.EaseType.easeOutBounce));
		StartCoroutine("scale_title");
		iTween.MoveTo(GameObject.Find("jeep"),iTween.Hash("x",-1.75f,"time",4f,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("t1"),iTween.Hash("z",-45f,"speed",50f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("t2"),iTween.Hash("z",-45f,"speed",50f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		// Once the jeep passes local x -1.9 on its way to -1.75, the wheel spins t1 and t2 are
		// stopped.
		if(GameObject.Find("jeep").transform.localPosition.x>-1.9) {
			iTween.Stop (GameObject.Find("t1"));
			iTween.Stop (GameObject.Find("t2"));
		}
	}
    
	public void nextScene(int btn) {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// 1 loads scene 1 with from_menu set; 2 and 3 open store pages; any other value only plays
		// the click.
		switch (btn) {		
			case 1:
			// from_menu is set before the load so scene 1 can read it; JungleScenes.next_btn sets
			// it back to false.
			GameManager.Instance.from_menu=true;
				Application.LoadLevel (1);
				break;
			case 2:
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.kidsgame");
				break;
			case 3:
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
				break;
			
		}
	}
}
