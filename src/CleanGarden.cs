/*
 * Runs a garden-cleaning scene: Start forces the camera aspect, resets shared GameManager values
 * and starts looping wind, sound and pulsing tweens. Most scene objects are looked up by name with
 * GameObject.Find, which returns only active objects, so renaming or deactivating one in the scene
 * makes the matching call fail. next slides the button away, pans the background for five seconds
 * and starts Scaleto_0, whose five-second wait matches that pan. The other coroutines are timed
 * steps of the cleaning sequence: each moves props, enables colliders so the next item can be
 * touched, and pulses that item to draw attention.
 */
using UnityEngine;
using System.Collections;

public class CleanGarden : MonoBehaviour {
	/// <summary>
	/// Colliders of the first 16 entries are enabled in move_sponge, so the array needs at least 16
	/// elements or that loop throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] bubbles;
	/// <summary>
	/// move_pipe enables colliders on the first 5 entries, so at least 5 elements are required.
	/// </summary>
	public GameObject[] drops;

	// Use this for initialization
	void Start () {
		// Fixes width/height at 3:2 whatever the screen shape, so hard-coded tween positions below
		// land in the same place on every device.
		Camera.main.aspect = 1.5f;

		GameManager.Instance.ctr = 1;

		// Rotates wind2 by -45 degrees per cycle and restarts the cycle endlessly, giving a
		// constant spin.
		iTween.RotateBy (GameObject.Find ("wind2"), iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find ("windS").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.flag = true;
		
		// Both counters start at zero for this scene.
		GameManager.Instance.bubbleno = 0;
		GameManager.Instance.dropno = 0;
		
		// ScaleTo with pingPong swings each object between its current scale and 1.2 every second
		// and back, forever; the same pulse marks every g-numbered object below.
		iTween.ScaleTo (GameObject.Find ("g1"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g2"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g3"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g4"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g5"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g6"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("g7"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g8"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("g16"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g17"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g18"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("g19"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g20"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g21"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g22"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("g23"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
	}

	/// <summary>
	/// Button handler that hides the hand sprite and slides the button down out of view before
	/// panning the scene.
	/// </summary>
	public void next(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("movbtn"), iTween.Hash ("y",-391f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

		// The five-second pan is matched by the five-second wait at the start of Scaleto_0.
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x",-3.65f, "time", 5f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Started by its string name, so renaming the coroutine stops it from running without any
		// compile error.
		StartCoroutine ("Scaleto_0");
	}

	/// <summary>
	/// Button handler that records which card to open, marks the visit as not coming from the menu
	/// and returns to scene 1.
	/// </summary>
	public void next_scene(){
        GameManager.Instance.open_card = 4;
        GameManager.Instance.from_menu = false;

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Unlocks the next level only when the played level is the newest unlocked one: level 3
		// with levelinfo 3 raises levelinfo to 4, while level 2 with levelinfo 3 leaves it at 3. A
		// missing key reads as 0.
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("levelinfo")){
			PlayerPrefs.SetInt("levelinfo",PlayerPrefs.GetInt("levelinfo")+1);}
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 393f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        Application.LoadLevel(1);
	}

	/// <summary>
	/// Waits for the background pan to end, then shrinks l1 to l5 to zero scale in 0.1 seconds so
	/// they disappear.
	/// </summary>
	IEnumerator Scaleto_0(){
		yield return new WaitForSeconds(5f);
		iTween.ScaleTo (GameObject.Find ("l1"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("l2"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("l3"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("l4"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("l5"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// After three seconds the tool starts pulsing to show it can be used.
	/// </summary>
	IEnumerator tool_scale(){
		yield return new WaitForSeconds(3f);
		iTween.ScaleTo (GameObject.Find ("tool"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Brings in tool, basket and sponge one after another at two-second steps, starts the cleaning
	/// sound with the sponge, and pulses the sponge once its four-second move has finished.
	/// </summary>
	IEnumerator move_things(){
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("tool"), iTween.Hash ("x", 11.13f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 11.13f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("x", 7.96f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("cleanwellS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(4f);
		iTween.ScaleTo (GameObject.Find ("sponge"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Moves the sponge away, removes both fungus objects and resets the bubble counter before
	/// enabling the 16 bubble colliders, then brings in the pipe.
	/// </summary>
	IEnumerator move_sponge(){
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("x", 11.13f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("fungus1").SetActive (false);
		GameObject.Find ("fungus2").SetActive (false);
		GameManager.Instance.bubbleno=0;
		// Hard-coded 16 must match the bubbles array length.
		for (int i=0; i<16; i++) {
			bubbles [i].GetComponent<BoxCollider> ().enabled = true;
		}
		
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("pipe_g"), iTween.Hash ("x", 11.29f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Stops the shower particles and water sound first, then moves the pipe aside and makes the
	/// five drops touchable before bringing in the towel.
	/// </summary>
	IEnumerator move_pipe(){
		GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("waterS").GetComponent<AudioSource> ().Stop ();		
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("pipe_g"), iTween.Hash ("x", 13.66f,"y",-2.46, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		for (int i=0; i<5; i++) {
			drops [i].GetComponent<BoxCollider> ().enabled = true;
		}
		
		yield return new WaitForSeconds(2f);
		iTween.MoveTo (GameObject.Find ("towel1"), iTween.Hash ("x", 8.33f,"y",-1.93, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);

		iTween.ScaleTo (GameObject.Find ("towel1"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	
	/// <summary>
	/// Removes the Drag component so the towel no longer follows the player while it is moved by
	/// tweens, plays the particle effect mid-wipe, then moves the towel out and makes the handle
	/// touchable.
	/// </summary>
	IEnumerator play_Cleanparticle(){
		yield return new WaitForSeconds(3f);
		Destroy(GameObject.Find ("towel1").GetComponent<Drag> ());
		iTween.MoveTo (GameObject.Find ("towel1"), iTween.Hash ("x", 8.33f,"y",-1.97f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Gud2").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("towel1"), iTween.Hash ("x", 11.14f,"y",-1.9, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2f);
		GameObject.Find ("handle").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("handle"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));		
	}

	
	/// <summary>
	/// Shortens the rope in two tween steps, stretches the bucket to twice its height, then stops
	/// the handle and rope animations and the pulley sound and makes the bucket touchable.
	/// </summary>
	IEnumerator pull_bucket(){
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo (GameObject.Find ("rope"), iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("rope"), iTween.Hash ("x", 1f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("bucket_w"), iTween.Hash ("x", 1f, "y", 2f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		Debug.Log ("scaled");
		yield return new WaitForSeconds(2f);
		// A sorting order of 7 draws the bucket above sprites with a lower order.
		GameObject.Find ("bucket_w").GetComponent<SpriteRenderer> ().sortingOrder = 7;
		GameObject.Find ("handle").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("roperoll").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("pulleyS").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("bucket_w").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("bucket_w"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		
	}
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, returning to scene 1.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel(1);				
		}	
	}
}
