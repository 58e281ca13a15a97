/*
 * Plays a scripted cooking and feeding sequence by finding scene objects by name and driving them
 * with iTween moves, scales and rotations, particle systems and audio sources. Start resets the
 * shared GameManager flag and count, slides the matchbox in and starts Fire. The other coroutines
 * each run one later step, and their waits match their tween times so that moves do not overlap.
 * Most of them end by pulsing the next object with a ping-pong scale loop, and most also attach
 * Drag to it. call_next brings in the next object, and nextbtn may unlock one more level in
 * PlayerPrefs before leaving the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class makefood : MonoBehaviour
{

	/// <summary>
	/// Held as direct references rather than found by name; move_chr switches ch1 to ch4 on, and
	/// GameObject.Find does not return objects that are still inactive.
	/// </summary>
	public GameObject egg,ch1,ch2,ch3,ch4;

	void Start ()
	{
		// Forces a 3:2 view, with width 1.5 times height, whatever the device screen shape.
		Camera.main.aspect = 1.5f;
		// GameManager is a shared singleton, so these values carry over from earlier scenes and
		// are reset here each time this scene starts.
		GameManager.Instance.flag = true;
		GameManager.Instance.count = 0;
		// Moves linearly to (-3.54, -2.27) over 2 s. Fire runs alongside, so its sprite swap at 1
		// s happens halfway through this slide.
		iTween.MoveTo (GameObject.Find ("matchbox"), iTween.Hash ("x", -3.54f, "y", -2.27f, "time", 2f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Fire");
	}

	IEnumerator Fire ()
	{
		// Timeline from Start: at 1 s the matchbox sprite is swapped, at 2 s the match stick grows
		// to full size over 1 s, and at 3 s it starts pulsing.
		yield return new WaitForSeconds (1f);
		// The swap only toggles SpriteRenderer visibility; both objects stay active, which keeps
		// "matchbox" findable when move_box switches it back.
		GameObject.Find ("matchbox").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("matchbox1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		iTween.ScaleTo (GameObject.Find ("match_stick"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// pingPong repeats the scale between 1 and 1.4 without end, about one second each way.
		iTween.ScaleTo (GameObject.Find ("match_stick"), iTween.Hash ("x", 1.4f, "y", 1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	IEnumerator move_box ()
	{
		// Reverses the sprite swap made in Fire. Each later wait equals the previous tween's time,
		// so the matchbox leaves (2 s) before the grill arrives (2 s), and only then does the
		// grill start pulsing.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("matchbox1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("matchbox").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("matchbox"), iTween.Hash ("x", -6.31f, "y", -2.21f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		// The grill ends on the same point that move_pan later uses for the pan, (-2.99, 0.58).
		iTween.MoveTo (GameObject.Find ("grill"), iTween.Hash ("x", -2.99f, "y", 0.58f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.ScaleTo (GameObject.Find ("grill"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator move_pan ()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash ("x", -2.99f, "y", 0.58f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		// Pulses the width to 1.2 while the height stays at 1.
		iTween.ScaleTo (GameObject.Find ("pan"), iTween.Hash ("x", 1.2f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	//for t2 cooking milk
	IEnumerator move_jugBack ()
	{
		// The jug tilts to 55 degrees in 0.2 s after a 0.1 s delay. The pour starts 1 s after the
		// tilt begins, so the tilt is already done.
		yield return new WaitForSeconds (2f);
		iTween.RotateTo (GameObject.Find ("jug"), iTween.Hash ("z", 55f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("pour_milk").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pourInPot").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		// The milk layer fills over 2 s and the next wait is 3 s, so the pour keeps running about
		// 1 s after the layer is full.
		iTween.ScaleTo (GameObject.Find ("milkLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));
			
		yield return new WaitForSeconds (3f);
		GameObject.Find ("pour_milk").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("pourInPot").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (2f);
		// Straightening and moving back start together. The move uses local coordinates, so
		// (-0.73, 2.05) is relative to the jug's parent.
		iTween.RotateTo (GameObject.Find ("jug"), iTween.Hash ("z", 0f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("jug"), iTween.Hash ("x", -0.73f, "y", 2.05f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);

		GameObject.Find ("bubbles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("boilS").GetComponent<AudioSource> ().Play ();

		// Boiling shows for 4 s before pan2 is handed over with Drag and its BoxCollider switched
		// on.
		yield return new WaitForSeconds (4f);

		GameObject.Find ("pan2").AddComponent<Drag> ();
		GameObject.Find ("pan2").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("pourInGlass_t1").GetComponent<AudioSource> ().Play ();

		iTween.ScaleTo (GameObject.Find ("pan2"), iTween.Hash ("x", 1.2f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator move_panBack ()
	{
		yield return new WaitForSeconds (2f);
		// pan2 tilts the opposite way from the jug, to -45 degrees.
		iTween.RotateTo (GameObject.Find ("pan2"), iTween.Hash ("z", -45f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		GameObject.Find ("pour_milk2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pourInGlass").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		// milkLayer empties over 4 s while glass2 fills over 5 s. The 5 s wait matches the longer
		// tween, so the pour stops just as glass2 reaches full size.
		iTween.ScaleTo (GameObject.Find ("milkLayer"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("glass2"), iTween.Hash ("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		GameObject.Find ("pour_milk2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("pourInGlass").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (2f);
		iTween.RotateTo (GameObject.Find ("pan2"), iTween.Hash ("z", 0f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// pan2 returns to local (-3.47, -0.13) over 2 s, and the following wait covers that move
		// before the bucket becomes active.
		iTween.MoveTo (GameObject.Find ("pan2"), iTween.Hash ("x", -3.47f, "y", -0.13f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);

		//t3
		GameObject.Find ("bucket").AddComponent<Drag> ();
		GameObject.Find ("boil_t2").GetComponent<AudioSource> ().Play ();

		iTween.ScaleTo (GameObject.Find ("bucket"), iTween.Hash ("x", 1.2f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}


	IEnumerator move_bucketBack ()
	{
		yield return new WaitForSeconds (2f);
		// Repeats the pour pattern of move_jugBack with water: tilt, pour after 1 s, fill
		// waterLayer over 3 s, stop, then straighten and move away. The same pourInPot sound is
		// reused.
		iTween.RotateTo (GameObject.Find ("bucket"), iTween.Hash ("z", 45f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("pour_water").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pourInPot").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		iTween.ScaleTo (GameObject.Find ("waterLayer"), iTween.Hash ("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (3f);
		GameObject.Find ("pour_water").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("pourInPot").GetComponent<AudioSource> ().Stop ();
		yield return new WaitForSeconds (2f);
		iTween.RotateTo (GameObject.Find ("bucket"), iTween.Hash ("z", 0f, "time", .2f, "delay", .1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("bucket"), iTween.Hash ("x", -2.17f, "y", -1.58f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Only 1 s is waited while the bucket's 2 s move is still running, so the egg becomes
		// draggable before the bucket has settled.
		yield return new WaitForSeconds (1f);
		egg.AddComponent<Drag> ();
		iTween.ScaleTo (egg, iTween.Hash ("x", 1.2f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator boilEgg ()
	{
		// There is no initial wait, so the bubbles and boil sound start at once and egg1 is handed
		// over 5 s later.
		GameObject.Find ("bubbles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("boilS").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (5f);
	
		GameObject.Find ("egg1").AddComponent<Drag> ();
		GameObject.Find ("egg1").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("egg1"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator peelEgg ()
	{
		// A 2 s pause comes before egg2 becomes the draggable, pulsing object.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("egg2").AddComponent<Drag> ();
		GameObject.Find ("egg2").GetComponent<BoxCollider> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("egg2"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator move_chr ()
	{
		// Four figures walk in one after another to local x 0.29, -0.87, -2.08 and -3.27, about
		// 1.2 apart, each over 3 s with a matching 3 s wait. Counting the pauses, egg_white
		// becomes draggable 19 s after the coroutine starts.
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("chr1"), iTween.Hash ("x", 0.29f, "y", 1.57f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		// chr1 is looked up again for each call and must be found before SetActive(false), because
		// Find cannot return it once it is inactive. ch1 then takes its place.
		GameObject.Find ("chr1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chr1").SetActive (false);
		ch1.SetActive (true);

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("chr2"), iTween.Hash ("x", -0.87f, "y", 1.59f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chr2").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chr2").SetActive (false);
		ch2.SetActive (true);

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("chr3"), iTween.Hash ("x", -2.08f, "y", 1.59f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chr3").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chr3").SetActive (false);
		ch3.SetActive (true);

		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("chr4"), iTween.Hash ("x", -3.27f, "y", 1.56f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("chr4").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("chr4").SetActive (false);
		ch4.SetActive (true);

		yield return new WaitForSeconds (2f);
		GameObject.Find ("egg_white").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("egg_white"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}

	IEnumerator feedMilk ()
	{
		yield return new WaitForSeconds (2f);
		// egg_white shrinks to zero over 2 s while the eating sound plays, and then the plate
		// slides to local (-5.6, -2.2).
		iTween.ScaleTo (GameObject.Find ("egg_white"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("eatingS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("plate"), iTween.Hash ("x", -5.6f, "y", -2.2f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
		GameObject.Find ("glass").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("glass"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	IEnumerator feed_melon ()
	{
		yield return new WaitForSeconds (2f);
		// glass2, filled in move_panBack, empties over 4 s, and the wait covers that before glass
		// moves and returns to scale 1.
		iTween.ScaleTo (GameObject.Find ("glass2"), iTween.Hash ("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (4f);
		iTween.MoveTo (GameObject.Find ("glass"), iTween.Hash ("x", -0.83f, "y", 1.54f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("glass"), iTween.Hash ("x", 1f, "y", 1f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
		// plate2 slides in to local (-1.98, 1.21) before melonp2 is offered.
		iTween.MoveTo (GameObject.Find ("plate2"), iTween.Hash ("x", -1.98f, "y", 1.21f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
		GameObject.Find ("melonp2").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("melonp2"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	IEnumerator feed_grapes ()
	{
		yield return new WaitForSeconds (2f);
		iTween.ScaleTo (GameObject.Find ("melonp2"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("eatingS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("gr1").AddComponent<Drag> ();
		// Unlike the other pulses, which grow toward 1.2, gr1 swings toward half size, 0.5.
		iTween.ScaleTo (GameObject.Find ("gr1"), iTween.Hash ("x", 0.5f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	IEnumerator call_next ()
	{
		yield return new WaitForSeconds (2f);
		iTween.ScaleTo (GameObject.Find ("gr1"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("eatingS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (2f);
		// Only y is given, so the next object slides vertically to local y 166 over 1 s.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

	}

	public void nextbtn ()
	{
		// Setting open_card to 7 makes the selection screen open centred on card 7 with next
		// hidden.
		GameManager.Instance.from_menu = false;
		GameManager.Instance.open_card = 7;
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// "level" is set by selection.chooseLevel, and "levelinfo" is how many cards selection
		// unlocks, so only finishing the highest unlocked level unlocks one more. For example,
		// level 3 with levelinfo 3 gives levelinfo 4, while replaying level 2 with levelinfo 4
		// changes nothing.
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("levelinfo")) {
			PlayerPrefs.SetInt ("levelinfo", PlayerPrefs.GetInt ("levelinfo") + 1);
		}


		// from_menu and open_card are written before this load because selection.Start reads them
		// when it runs.
		Application.LoadLevel (1);
	}

	void Update ()
	{
		// Escape loads build index 1 without changing PlayerPrefs, from_menu or open_card, so the
		// next screen sees whatever values they last held.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}


}
