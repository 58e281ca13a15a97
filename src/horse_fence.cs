/*
 * Runs the step-by-step play of scenes 5 to 8. Start resets the shared GameManager counters and
 * launches each scene's intro tweens. While flag2 is true, Update offers fence sticks to the
 * player, and coroutines play the timed animation that follows each step. In GameManager, ctr
 * counts sticks placed (h_r while ctr is 1 to 6, v_f while 7 to 13), and flag and flag1 are
 * one-shot gates that Update clears and the stick coroutines reopen. count rises once per
 * AttachDragtoHammer run: reaching 4 opens the v_f phase and reaching 18 ends the scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the fence, washing and milking scenes (build indices 5 to 8). Shared progress lives in
/// GameManager, so the counters and flags below are reset in Start on each scene load.
/// </summary>
public class horse_fence : MonoBehaviour 
{

	/// <summary>
	/// Hidden when pressed in appear_bolts, then shown again with a pulsing scale once ctr reaches
	/// 7 and again at 14.
	/// </summary>
	public GameObject boltbtn1;
	/// <summary>
	/// Tweened into place by appear_bolts, given and stripped of a Drag component as hits are
	/// counted, and hidden once count reaches 18.
	/// </summary>
	public GameObject hammer;
	/// <summary>
	/// Its BoxCollider is re-enabled at the end of every AttachDragtoHammer run.
	/// </summary>
	public GameObject hamgo;

	/// <summary>
	/// Must hold at least 18 entries: indices 0 to 3 are shown at ctr 7 and indices 4 to 17 at ctr
	/// 14.
	/// </summary>
	public GameObject[] bolts;
	/// <summary>
	/// Must hold at least 9 entries. All are hidden when the bolt button is pressed, and after the
	/// first batch Active_bolts shows them again 3 seconds later.
	/// </summary>
	public GameObject[] dummy_bolts;
	/// <summary>
	/// Must hold at least 20 entries, since move_tub enables the colliders of the first 20.
	/// </summary>
	public GameObject[] bubbles;
	/// <summary>
	/// Must hold at least 5 entries, since move_pipe enables the colliders of the first 5.
	/// </summary>
	public GameObject[] drops;
	public GameObject[] upperpdots;
	public GameObject[] middledots;
	public GameObject[] win_dots;
	public GameObject[] door_dots;

	void Start () 
	{
		// Fixes the main camera at a 3:2 width-to-height ratio whatever the screen shape, so the
		// world-space tween targets below frame the same way.
		Camera.main.aspect=1.5f;

		// flag2 gates the plank tweens in Update. Scenes 5 and 7 open it at once; scenes 6 and 8
		// keep it closed until their own intro sequence ends.
		if(Application.loadedLevel==5)
		{
			// LoopType.loop restarts each horse from its starting point every 6 seconds, so they
			// cross the screen endlessly in opposite directions.
			iTween.MoveTo(GameObject.Find("horse2"),iTween.Hash("x",-6f,"y",-0.11f,"time",6,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.MoveTo(GameObject.Find("horse1"),iTween.Hash("x",6f,"y",-0.11f,"time",6,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			GameObject.Find("horseS").GetComponent<AudioSource>().Play();
			GameManager.Instance.flag2=true;
		}

		// ctr starts at 1 and flag at true, so Update's h_r branch fires on the first frame flag2
		// is open. flag1 starts false, which keeps the v_f branch shut until something sets it.
		GameManager.Instance.ctr=1;
		GameManager.Instance.flag=true;
		GameManager.Instance.count=0;
		GameManager.Instance.bubbleno=0;
		GameManager.Instance.dropno=0;
		GameManager.Instance.dotno=0;
		GameManager.Instance.blocks=1;
		GameManager.Instance.flag1=false;

		if(Application.loadedLevel==6)
		{
			GameManager.Instance.flag2=false;
			// move_cow chains into Scale_sponge when it ends, so the whole scene 6 intro starts
			// from this one call.
			StartCoroutine("move_cow");
		}

		if(Application.loadedLevel==7)
		{
			GameObject.Find("goatS").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("goat2"),iTween.Hash("x",-6f,"y",-0.11f,"time",6,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			// Periods of 6 and 8 seconds make the goats drift out of step with each other.
			iTween.MoveTo(GameObject.Find("goat1"),iTween.Hash("x",6f,"y",-0.11f,"time",8,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

			iTween.MoveTo(GameObject.Find("goat3"),iTween.Hash("x",6f,"y",-0.11f,"time",6,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			iTween.MoveTo(GameObject.Find("goat4"),iTween.Hash("x",-6f,"y",-0.11f,"time",8,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));

			GameManager.Instance.flag2=true;
		}

		if(Application.loadedLevel==8)
		{
			GameManager.Instance.flag2=false;
			StartCoroutine("cut_parts");
		}
	}

	/// <summary>
	/// Maps the current build index to the next one (5 to 6, 6 to 7, 7 to 8, 8 to 9) after playing
	/// the click and starting the next button's slide to local y 406. StopAnimator and
	/// AttachDragtoHammer show the button by sending it to local y 166.
	/// </summary>
	public void next_scene()
	{
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",406.0f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));
		if(Application.loadedLevel==5)
		{
			Application.LoadLevel(6);
		}
		
		if(Application.loadedLevel==6)
		{
			Application.LoadLevel(7);
		}
		
		if(Application.loadedLevel==7)
		{
			Application.LoadLevel(8);
		}
		
		if(Application.loadedLevel==8)
		{
			Application.LoadLevel(9);
		}
	}	

	/// <summary>
	/// Each 2 second wait matches the 2 second tween before it, so the pencil only moves once the
	/// sheet has arrived. The pencil then keeps pulsing between its scale and 1.2.
	/// </summary>
	IEnumerator cut_parts()
	{
		iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-1.95f,"y",1.38f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("x",-2.54f,"y",-2.42f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(GameObject.Find("pencil"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("selectS").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Started when count reaches 18 in scene 7. It brings the hammer back, then slides goatFood in
	/// and leaves it pulsing.
	/// </summary>
	IEnumerator scaleFood()
	{
		iTween.MoveTo(hammer,iTween.Hash("x",-7.17f,"y",-2.64f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("goatFood"),iTween.Hash("x",-3.05f,"y",-2.39f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(GameObject.Find("goatFood"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Drag is added to middlepart3 only at the end of this sequence, together with its collider,
	/// so the part cannot be grabbed while the sheet and pencil are still moving.
	/// </summary>
	IEnumerator make_home()
	{
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("sheet"),iTween.Hash("x",-8.1f,"y",1.26f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("x",-6.4f,"y",2.26f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		GameObject.Find("middlepart3").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("middlepart3"),iTween.Hash("x",1.2f,"y",1,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("middlepart3").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Freezes the four goats' animators 6 seconds in and plays comS. Two seconds later it slides
	/// the next button up to local y 166.
	/// </summary>
	IEnumerator StopAnimator()
	{		
		yield return new WaitForSeconds (6);
		
		GameObject.Find("goat1").GetComponent<Animator>().enabled = false;		
		GameObject.Find("goat2").GetComponent<Animator>().enabled = false;		
		GameObject.Find("goat3").GetComponent<Animator>().enabled = false;		
		GameObject.Find("goat4").GetComponent<Animator>().enabled = false;
		GameObject.Find("comS").GetComponent<AudioSource>().Play();		
		yield return new WaitForSeconds (2);
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",166.0f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));		
	}

	/// <summary>
	/// Pulses the three pipes for 10 seconds, settles their scale, pulls the pipes away and moves
	/// the can, taking 14 seconds in all. Only then does it set flag2, which lets Update start
	/// offering fence sticks.
	/// </summary>
	IEnumerator get_milk()
	{
		iTween.ScaleTo(GameObject.Find("milkPipe"),iTween.Hash("x",0.7f,"y",0.6f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("milkPipe2"),iTween.Hash("x",0.7f,"y",0.6f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("can_pipe"),iTween.Hash("x",0.6f,"y",0.7f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(10);		
		iTween.ScaleTo(GameObject.Find("milkPipe"),iTween.Hash("x",0.6f,"y",0.6f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("milkPipe2"),iTween.Hash("x",0.6f,"y",0.6f,"time",1,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("can_pipe"),iTween.Hash("x",0.8f,"y",0.8f,"time",1,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("milkPipe"),iTween.Hash("x",0.04f,"y",-4.58f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("milkPipe2"),iTween.Hash("x",1.15f,"y",-4.7f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("can"),iTween.Hash("x",6.45f,"y",-0.53f,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		GameObject.Find("fenceS").GetComponent<AudioSource>().Play();
		GameManager.Instance.flag2=true;		
	}

	/// <summary>
	/// The 3 second wait equals the cow's tween time, so its walk animation stops as it arrives.
	/// </summary>
	IEnumerator move_cow ()
	{
		iTween.MoveTo(GameObject.Find("Cow"),iTween.Hash("x",-0.43f,"y",0.09f,"time",3,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(3);
		GameObject.Find("Cow").GetComponent<Animator>().enabled=false;
		GameObject.Find("cowS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("tub"), iTween.Hash ("x", 2.73f, "y", -0.68f, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine("Scale_sponge");
	}

	/// <summary>
	/// The towel's Drag is destroyed before it is tweened, so player dragging cannot fight the
	/// tweens. dropno is reset to 0 just as the Gud particles play.
	/// </summary>
	IEnumerator play_Cleanparticle()
	{
		yield return new WaitForSeconds (3);
		Destroy (GameObject.Find ("towel").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find ("towel"), iTween.Hash ("x", 3.65, "y", -0.81, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo(GameObject.Find ("towel"), iTween.Hash ("x", 6.42, "y", -0.88, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameManager.Instance.dropno=0;
		yield return new WaitForSeconds (2);
		iTween.MoveTo(GameObject.Find("can"), iTween.Hash ("x", 3.93, "y", -0.59, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("milkPipe"), iTween.Hash ("x", 0.08, "y", -3.22, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("milkPipe2"), iTween.Hash ("x", 0.72, "y", -3.21, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		iTween.ScaleTo(GameObject.Find("milkPipe"),iTween.Hash("x",0.8f,"y",0.8f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("milkPipe2"),iTween.Hash("x",0.8f,"y",0.8f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Stops the shower and water sound, moves the pipe off to x 9.05, then makes drops 0 to 4
	/// clickable. It brings the towel to the same local spot, 3.65, -0.81, that play_Cleanparticle
	/// later starts from.
	/// </summary>
	IEnumerator move_pipe()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("waterS").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(2);
		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("x", 9.05, "y", -0.86, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		for(int i=0;i<5;i++)
			drops[i].GetComponent<BoxCollider>().enabled=true;

		iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash ("x", 3.65, "y", -0.81, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// GameObject.Find only sees active objects, so dirt and mud2 must still be active when this
	/// runs or the SetActive calls get null.
	/// </summary>
	IEnumerator move_tub()
	{
		GameObject.Find ("dirt").SetActive (false);
		GameObject.Find ("mud2").SetActive (false);
		yield return new WaitForSeconds (2);
		iTween.MoveTo (GameObject.Find ("tub"), iTween.Hash ("x", 6.37, "y", -0.68, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2);
		// bubbleno is reset before the 20 bubble colliders turn on, so counting starts from zero
		// for this round.
		GameManager.Instance.bubbleno=0;
		for(int i=0;i<20;i++)
			bubbles[i].GetComponent<BoxCollider>().enabled=true;

		iTween.MoveTo (GameObject.Find ("pipe"), iTween.Hash ("x", 5.46, "y", -0.86, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// The sponge gets its collider only after a 2 second delay, so it cannot be used before the
	/// tub has finished arriving.
	/// </summary>
	IEnumerator Scale_sponge()
	{
		yield return new WaitForSeconds (2);		
		iTween.ScaleTo(GameObject.Find("sponge2"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("sponge2").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Returns h_r to x -6.7, makes it visible and clickable again, and adds one to ctr. With ctr
	/// starting at 1, the sixth run lifts it to 7, which ends the horizontal phase.
	/// </summary>
	IEnumerator Active_stick()
	{
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find("h_r"), iTween.Hash ("x", -6.7, "time", 0.2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		GameObject.Find("h_r").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("h_r").GetComponent<SpriteRenderer>().enabled=true;
		GameManager.Instance.ctr++;

		if(GameManager.Instance.ctr==7)
		{
			// Removing Drag and resetting the scale stop h_r from being picked up or pulsing once
			// all six are placed. The tray then slides in and the bolt button appears 2 seconds
			// later.
			Destroy(GameObject.Find("h_r").GetComponent<Drag>());
			iTween.ScaleTo(GameObject.Find("h_r"),iTween.Hash("x",1.0f,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",-2.54,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2);
			boltbtn1.SetActive(true);
			iTween.ScaleTo(boltbtn1,iTween.Hash("x",2.2f,"y",2.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));		
		}

		// flag is reopened even at ctr 7, but Update's ctr<7 test then keeps the h_r branch
		// closed.
		GameManager.Instance.flag=true;	
	}

	/// <summary>
	/// Mirrors Active_stick for v_f. Starting at ctr 7, seven runs bring ctr to 14, which shows the
	/// bolt button for the second batch.
	/// </summary>
	IEnumerator Active_stick2()
	{
		yield return new WaitForSeconds (1);
		iTween.MoveTo (GameObject.Find("v_f"), iTween.Hash ("x", -6.7, "time", 0.2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		GameObject.Find("v_f").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("v_f").GetComponent<SpriteRenderer>().enabled=true;
		GameManager.Instance.ctr++;

		if(GameManager.Instance.ctr==14)
		{
			Destroy(GameObject.Find("v_f").GetComponent<Drag>());
			iTween.ScaleTo(GameObject.Find("v_f"),iTween.Hash("x",1.0f,"y",1,"time",1,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",-2.54,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2);
			boltbtn1.SetActive(true);
			iTween.ScaleTo(boltbtn1,iTween.Hash("x",2.2f,"y",2.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));		
		}

		// Reopening flag1 lets Update offer the next v_f while ctr is still below 14.
		GameManager.Instance.flag1=true;
	}

	/// <summary>
	/// Pulses both h_r and v_f whichever one was just moved.
	/// </summary>
	IEnumerator scale_stick()
	{
		yield return new WaitForSeconds (2);
		iTween.ScaleTo(GameObject.Find("h_r"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("v_f"),iTween.Hash("x",1.2f,"y",1.2f,"time",1,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// iTween.Stop cancels every tween on the hammer, including any looping swing, before its
	/// rotation and position are reset. The Drag is then given back, so each run readies the hammer
	/// for another hit.
	/// </summary>
	IEnumerator AttachDragtoHammer()
	{
		Debug.Log ("In start coroutine");
		
		yield return new WaitForSeconds (3);
		iTween.Stop(hammer);
		GameObject.Find("hamS").GetComponent<AudioSource>().Stop();
		iTween.RotateTo (hammer, iTween.Hash("z",0,"time",0.2,"delay",0.1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (hammer, iTween.Hash ("x", -3.79, "y", -2.4, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
		
		Debug.Log ("Adding hammer drAg");
		hammer.AddComponent<Drag>();
		hamgo.GetComponent<BoxCollider>().enabled=true;
		
		GameManager.Instance.count++;
		
		// Count 4 means every bolt of the first batch has been hit. The hammer is parked at x
		// -6.49 without a Drag, and flag1 opens the v_f phase.
		if(GameManager.Instance.count==4)
		{
			Debug.Log ("Destroying hammer drAg");
			Destroy(hammer.GetComponent<Drag>());
			iTween.MoveTo (hammer, iTween.Hash ("x", -6.49, "y", -2.4, "time", 1, "islocal", true, "easetype", iTween.EaseType.linear));
			GameManager.Instance.flag1=true;
		}
		// 18 equals the 4 bolts from the first batch plus the 14 from the second. Scene 7 moves on
		// to feeding instead of showing the next button.
		if(GameManager.Instance.count==18)
		{
			hammer.SetActive(false);
			if(Application.loadedLevel!=7)
			{
				GameObject.Find("comS").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(1.5f);
				iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",166.0f,"time",1,"islocal",true,"easetype",iTween.EaseType.linear));
			}
			else
				StartCoroutine("scaleFood");
		}
	}
	
	/// <summary>
	/// Started only for the first batch. It shows the 9 dummy bolts again 3 seconds after
	/// appear_bolts hid them.
	/// </summary>
	IEnumerator Active_bolts()
	{
		yield return new WaitForSeconds (3);
		for (int i = 0; i < 9; i++) 
		{
			dummy_bolts[i].SetActive(true);
		}
	}

	/// <summary>
	/// Button handler whose effect depends on ctr: at 7 it reveals the first 4 bolts, and at 14 the
	/// other 14. At any other ctr it only hides the button and the dummy bolts.
	/// </summary>
	public void appear_bolts()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		boltbtn1.SetActive(false);

		for(int i=0;i<9;i++)
			dummy_bolts[i].SetActive(false);

		// ctr 7 shows bolts 0 to 3. The hammer gets its Drag here for the first hit;
		// AttachDragtoHammer gives it back after each hit.
		if (GameManager.Instance.ctr == 7) 
		{
			for (int i = 0; i < 4; i++)
				bolts [i].SetActive (true);

			Debug.Log ("in ctr 7");			
			iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -7.47f, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (hammer, iTween.Hash ("x", -3.79, "time", 3, "islocal", true, "easetype", iTween.EaseType.linear));
			hammer.AddComponent<Drag>();
			StartCoroutine ("Active_bolts");
		}

		// No Active_bolts here, so the dummy bolts stay hidden for the second batch.
		if(GameManager.Instance.ctr==14)
		{
			for(int i=4;i<18;i++)
				bolts[i].SetActive(true);

			iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -7.47f, "time", 2, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (hammer, iTween.Hash ("x", -3.79, "time", 3, "islocal", true, "easetype", iTween.EaseType.linear));
			hammer.AddComponent<Drag>();
		}
	}

	/// <summary>
	/// Checks the back key, then hands out one stick per opening of flag or flag1. Each branch
	/// clears its gate at once, so it runs for only one frame until a stick coroutine reopens it.
	/// </summary>
	void Update ()  
	{
		// GetKey is true on every frame the key is held, so LoadLevel(1) is requested each of
		// those frames.
		if(Input.GetKey (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}

		if(GameManager.Instance.flag2)
		{
			// For example, at ctr 3 with flag true, h_r slides to x -2.47 and flag goes false
			// until the next Active_stick finishes.
			if(GameManager.Instance.ctr>0 && GameManager.Instance.ctr<7 && GameManager.Instance.flag)
			{
				iTween.MoveTo(GameObject.Find("h_r"),iTween.Hash("x",-2.47,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
				StartCoroutine("scale_stick");
				GameManager.Instance.flag=false;			
			}
			
			// ctr 7 to 13 selects v_f. At ctr 7 this needs flag1, which the first count of 4 sets.
			if(GameManager.Instance.ctr>6 && GameManager.Instance.ctr<14 && GameManager.Instance.flag1)
			{
				iTween.MoveTo(GameObject.Find("v_f"),iTween.Hash("x",-2.47,"time",2,"islocal",true,"easetype",iTween.EaseType.linear));
				StartCoroutine("scale_stick");
				GameManager.Instance.flag1=false;			
			}			
		}
	}
}
