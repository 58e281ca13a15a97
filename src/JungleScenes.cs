/*
 * Runs a scripted jungle scene in which a car drives in, stops at task points and moves on when
 * the player acts. UI buttons call movedown1, movedown2, moveUp, rodUp and next_btn, and iTween
 * callbacks call cutting_tree and adddragtocutter. Progress is kept in shared GameManager.Instance
 * fields: Update drives the background while move_car is set and watches ctr and count, and this
 * class only raises count from 2 to 3 and never raises ctr. Timed steps are coroutines started by
 * name that wait, tween, then check the car's position before stopping the wheels and sound.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each step turns on the next control (btn1, btn2, the saw, the stick, the net) only when the step
/// before it has finished, so the scene moves forward one stage at a time.
/// </summary>
public class JungleScenes : MonoBehaviour {
	/// <summary>
	/// closeEyes and the four ch*_ce objects are only toggled by eyesAnim, in two opposite groups.
	/// </summary>
	public GameObject saw;
	public GameObject closeEyes;
	public GameObject ch1_ce;
	public GameObject ch2_ce;
	public GameObject ch3_ce;
	public GameObject ch4_ce;
	/// <summary>
	/// t1, t2, t_w1 and t_w2 are always spun with looping RotateBy calls and stopped together with
	/// iTween.Stop.
	/// </summary>
	public GameObject t1;
	public GameObject t2;
	/// <summary>
	/// btn1 is shown when the intro drive ends and hidden when the first stretch ends; btn2 is
	/// shown when ctr reaches 4 and hidden when the second stretch ends.
	/// </summary>
	public GameObject btn1;
	public GameObject btn2;
	public GameObject t_w1;
	public GameObject t_w2;
	/// <summary>
	/// chr stays inactive until the walk in stop_walkAnim ends; walktoCar hides it again.
	/// </summary>
	public GameObject chr;
	public GameObject rodbtn;

    /// <summary>
    /// The aspect is fixed at 1.5 (width over height, such as 3:2), so the hard-coded tween targets
    /// line up on any screen.
    /// </summary>
    void Start() {
        Camera.main.aspect = 1.5f;
		StartCoroutine ("eyesAnim");
		StartCoroutine ("move_car");
		// Stage state read later: first_stretch picks which drive Update runs, cut picks which tree
		// falls, btnpress picks which rod part grows, flag1 lets the shake run once, and count 2
		// starts the final drive.
		GameManager.Instance.ctr = 0;
		GameManager.Instance.first_stretch=true;
		GameManager.Instance.move_next=true;
		GameManager.Instance.mov_car1=true;
		GameManager.Instance.btnpress=1;
		GameManager.Instance.cut=1;
		GameManager.Instance.count=0;
		GameManager.Instance.flag1=true;
	}

	/// <summary>
	/// Sets move_car with no stage check; Update then decides which stretch to drive from
	/// first_stretch.
	/// </summary>
	public void movedown1() {
		GameObject.Find ("carSound").GetComponent<AudioSource> ().Play ();
	    GameManager.Instance.move_car = true;
		Debug.Log (" In move down1 ");
	}

	/// <summary>
	/// Does nothing until ctr equals 4, so the second drive cannot start early even if the button
	/// is pressed.
	/// </summary>
	public void movedown2() {
		if(GameManager.Instance.ctr==4) {
			GameManager.Instance.move_car = true;
			GameObject.Find ("carSound").GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Only clears move_car and stops the wheels; the background stops because Update no longer
	/// calls MoveUpdate.
	/// </summary>
	public void moveUp() {
		GameObject.Find ("carSound").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.move_car = false;
		iTween.Stop (t1);
		iTween.Stop (t2);
		iTween.Stop (t_w1);
		iTween.Stop (t_w2);
	}

	/// <summary>
	/// cut 1 drops tree1 and cut 2 drops tree3, each after a 3 s delay and a 1 s move, and then
	/// calls adddragtocutter on this object. Any other cut value does nothing.
	/// </summary>
	public void cutting_tree() {
		Debug.Log ("In cutting tree");
		if (GameManager.Instance.cut == 1) {
			iTween.MoveTo (GameObject.Find ("tree1"), iTween.Hash ("x", 0.06f, "y",-1.12f, "time", 1f, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter",
		                                              "OnCompleteTarget", gameObject));
		}
		if (GameManager.Instance.cut == 2) {
			iTween.MoveTo (GameObject.Find("tree3"), iTween.Hash ("x",2.45f, "y", -2.8f, "time",1f, "delay", 3f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "adddragtocutter",
		                                                          "OnCompleteTarget", gameObject));
		}
	}
	/// <summary>
	/// Run at most once, from the first frame of the second stretch, because Update clears flag1
	/// when it starts this.
	/// </summary>
	IEnumerator shakeCar() {
		yield return new WaitForSeconds (0.2f);
		iTween.ShakeRotation (GameObject.Find ("Car"), iTween.Hash ("amount", new Vector3 (1, 1, 1), "time", 1f, "islocal", true, "easetype", iTween.EaseType.spring));
	}
	/// <summary>
	/// Parks the saw after a cut. iTween.Stop ends its looping pulse, and a new Drag is added on
	/// every call. On the second cut the saw is hidden and tree2 and tree3 start pulsing and become
	/// draggable. cut is raised last, so the first call moves it from 1 to 2 and points
	/// cutting_tree at tree3, and the second call moves it to 3, after which cutting_tree does
	/// nothing.
	/// </summary>
	IEnumerator adddragtocutter() {
		Debug.Log("in adddragtocutter ");
	    yield return new WaitForSeconds(0.2f);
		iTween.Stop(saw);
		GameObject.Find ("sawS").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo(saw,iTween.Hash("x",3.68f,"y",-0.74f,"time",1f,"easetype",iTween.EaseType.linear));	
		saw.AddComponent<Drag>();
		saw.GetComponent<BoxCollider>().enabled=true;
		if(GameManager.Instance.cut==2) {
			saw.SetActive(false);
			GameObject.Find("tree2").AddComponent<Drag>();
			GameObject.Find("tree3").AddComponent<Drag>();
			iTween.ScaleTo(GameObject.Find("tree2"),iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			iTween.ScaleTo(GameObject.Find("tree3"),iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		}
		saw.GetComponent<SpriteRenderer> ().sortingOrder = 11;
		GameManager.Instance.cut++;
	}	

	/// <summary>
	/// Both count branches run after the Next button slides away. With count 0 the background drive
	/// starts; with count 3 the level ends. Any other count only plays the click and moves the
	/// button.
	/// </summary>
	public void next_btn() {
		GameManager.Instance.open_card = 3;
		GameManager.Instance.from_menu=false;
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("y",447f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		if (GameManager.Instance.count == 0) {
			StartCoroutine ("move_bg");
		} else if (GameManager.Instance.count == 3) {
			// Unlocks a level only when the level just played is the highest one unlocked. For
			// example, level 2 with levelinfo 2 raises levelinfo to 3, but replaying level 1 with
			// levelinfo 3 changes nothing.
			if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("levelinfo")) {
			PlayerPrefs.SetInt("levelinfo",PlayerPrefs.GetInt("levelinfo")+1);	
			}
			Application.LoadLevel (1);
		}
	}

	/// <summary>
	/// The car drives in to x -2.9 over 4 s with the wheels turning +45. Then the background
	/// scrolls to -87.8 over 5 s with the wheels turning -45.
	/// </summary>
	IEnumerator move_bg() {
		GameObject.Find ("carSound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Car"), iTween.Hash ("x", -2.9f, "time", 4f, "easetype", iTween.EaseType.linear));

		iTween.RotateBy (t1, iTween.Hash ("z", 45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t2, iTween.Hash ("z", 45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w1, iTween.Hash ("z", 45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w2, iTween.Hash ("z", 45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));


		yield return new WaitForSeconds (4);
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x", -87.8f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t1, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t2, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w1, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w2, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (5);
		// The car was sent to -2.9, which is above -87.5, so the wheels and car sound stop and the
		// wood-cutting sound starts.
		if (GameObject.Find ("Car").transform.position.x > -87.5f) {
			GameObject.Find ("carSound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("cutWoodS").GetComponent<AudioSource> ().Play ();

			iTween.Stop (t1);
			iTween.Stop (t2);
			iTween.Stop (t_w1);
			iTween.Stop (t_w2);
		}
		// The pulsing saw together with its Drag is the player's cue to start cutting.
		iTween.ScaleTo (GameObject.Find ("saw"), iTween.Hash ("x", 1.2f, "y", 1.2f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("saw").AddComponent<Drag> ();
	}

	/// <summary>
	/// The first press grows st4a and raises btnpress to 2. The second press grows net and netfront
	/// and hides rodbtn, so btnpress never needs to go past 2.
	/// </summary>
	public void rodUp() {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		if (GameManager.Instance.btnpress == 1) {
			iTween.ScaleTo (GameObject.Find ("st4a"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));						
			GameManager.Instance.btnpress++;
		} else if (GameManager.Instance.btnpress == 2) {
			iTween.ScaleTo (GameObject.Find ("net"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));						
			iTween.ScaleTo (GameObject.Find ("netfront"), iTween.Hash ("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
			rodbtn.SetActive(false);	
		  StartCoroutine("Attach_dragtoNet");
		}
	}
	/// <summary>
	/// The 1 s wait matches the net's 1 s scale. Parenting the tiger to the net makes it move with
	/// the net when the net is dragged.
	/// </summary>
	IEnumerator Attach_dragtoNet() {
		yield return new WaitForSeconds(1);
		GameObject.Find ("net").AddComponent<Drag>();
		Debug.Log("in rodUp");
		GameObject.Find("tiger").transform.parent=GameObject.Find("net").transform;
	}

	void Update() {
	   // GetKey is true on every frame the key is held, so scene 1 may be requested on several
	   // frames in a row.
	   if (Input.GetKey (KeyCode.Escape)) {
		 	Application.LoadLevel (1);
		}
		// While first_stretch is set the drive takes the first stretch (bg to -8.3), then the second
		// (bg to -46.9).
		if (GameManager.Instance.move_car) {
			Debug.Log(" In if ");
			if(GameManager.Instance.first_stretch){
				// MoveUpdate only moves bg on frames where it is called, so the drive runs just
				// while move_car is set. The stop test at -8.1 sits a little short of the -8.3
				// target, so the stretch ends before bg fully settles.
				iTween.MoveUpdate (GameObject.Find ("bg"), iTween.Hash ("x", -8.3f, "time", 4f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t1, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t2, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t_w1, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t_w2, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				if (GameObject.Find ("bg").transform.position.x < -8.1f) {
					GameObject.Find ("carSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("letsfillRoad").GetComponent<AudioSource> ().Play ();
					GameManager.Instance.move_car = false;
					iTween.Stop (t1);
					iTween.Stop (t2);
					iTween.Stop (t_w1);
					iTween.Stop (t_w2);
					btn1.SetActive (false);
					// Clearing first_stretch sends the next drive to the second stretch.
					GameManager.Instance.first_stretch = false;
				}
			}
			else {
				if(GameManager.Instance.flag1) {
				StartCoroutine("shakeCar");
				GameManager.Instance.flag1=false;
				}
				iTween.MoveUpdate(GameObject.Find("bg"),iTween.Hash("x",-46.9f,"time",8f,"easetype",iTween.EaseType.linear));
				iTween.RotateBy (t1, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t2, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t_w1, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy (t_w2, iTween.Hash ("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

			    // The check at -46.2 ends the second stretch before the -46.9 target. move_car2
			    // then carries the scene on.
			    if(GameObject.Find("bg").transform.position.x<-46.2f) {
					GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
					GameObject.Find("tigerS").GetComponent<AudioSource>().Play();
					GameManager.Instance.move_car=false;
					iTween.Stop(t1);
					iTween.Stop(t2);
					iTween.Stop(t_w1);
					iTween.Stop(t_w2);
					btn2.SetActive(false);
					StartCoroutine("move_car2");
				}
			}
		}
		if (GameManager.Instance.ctr == 4) {
			// move_next makes btn2 appear only once. Without it, btn2 would be turned back on
			// every frame while ctr stays 4, even after the second stretch hides it.
			if(GameManager.Instance.move_next) {
				GameManager.Instance.move_next=false;
				btn2.SetActive(true);
			}
		}
		if (GameManager.Instance.count == 2) {
			// count is raised to 3 before the coroutine starts so it starts only once; count 3 is
			// also what lets next_btn finish the level.
			GameManager.Instance.count++;
			StartCoroutine("moveCar_toEnd");
		}
	}
	/// <summary>
	/// The 5.2 s wait is slightly longer than the 5 s drive to local x 25.1. Only when the car is
	/// past 24 do the wheels stop and the Next button slide in to local y 166.
	/// </summary>
	IEnumerator moveCar_toEnd() {
		Debug.Log("in car to end");
		yield return new WaitForSeconds(1);
		GameObject.Find("carSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Car"),iTween.Hash("x",25.1f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateBy (t1, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t2, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w1, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w2, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(5.2f);
		if (GameObject.Find ("Car").transform.position.x > 24) {
			GameObject.Find ("carSound").GetComponent<AudioSource> ().Stop ();
			iTween.Stop (t1);
			iTween.Stop (t2);
			iTween.Stop (t_w1);
			iTween.Stop (t_w2);
			iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("y",166f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
	}

    /// <summary>
    /// The character walks to local (55.2, -0.4) over 5 s. After the matching 5 s wait it is hidden
    /// along with stick1 and st4a, and then the Next button slides in.
    /// </summary>
    IEnumerator walktoCar() {
		chr.SetActive (false);
		GameObject.Find ("ch1a").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find("ch1a"),iTween.Hash("x" ,55.2f, "y", -0.4f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(5);
		GameObject.Find ("ch1a").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("ch1a").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("stick1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("st4a").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("y",166f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));	
	}

	/// <summary>
	/// Intro drive to local (-1.66, -1.09) over 3 s; t1 and t2 spin at speed 50 and t_w1 and t_w2
	/// at 80.
	/// </summary>
	IEnumerator move_car() {
		iTween.MoveTo (GameObject.Find ("Car"), iTween.Hash ("x", -1.66f, "y", -1.09f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
	    iTween.RotateBy (t1, iTween.Hash ("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t2, iTween.Hash ("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w1, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy (t_w2, iTween.Hash ("z", -45f, "speed", 80f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		GameObject.Find("carSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		if (GameObject.Find ("Car").transform.position.x > -1.9f) {
			GameObject.Find ("carSound").GetComponent<AudioSource> ().Stop ();
			iTween.Stop (t1);
			iTween.Stop (t2);
			iTween.Stop (t_w1);
			iTween.Stop (t_w2);
		}
		// btn1 is shown even if the position check above fails.
		btn1.SetActive(true);
	}

	/// <summary>
	/// Runs after the second stretch. It waits 1 s, plays catchAni, waits 3 s, then drives the car
	/// to local x 8.31 over 3 s. Ch1's walk starts only if the car has passed x 8.
	/// </summary>
	IEnumerator move_car2() {
		Debug.Log ("In move Car2");
	  yield return new WaitForSeconds(1);
	  GameObject.Find("catchAni").GetComponent<AudioSource>().Play();
	  yield return new WaitForSeconds(3);
	  iTween.MoveTo(GameObject.Find("Car"),iTween.Hash("x",8.31f,"time",3f,"islocal",true,"easetype",iTween.EaseType.linear));
	  iTween.RotateBy(t1, iTween.Hash("z",-45f ,"speed", 80f,"looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	  iTween.RotateBy(t2, iTween.Hash("z",-45f ,"speed", 80f,"looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	  iTween.RotateBy(t_w1, iTween.Hash("z", -45f,"speed", 80f,"looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	  iTween.RotateBy(t_w2, iTween.Hash("z", -45f,"speed", 80f,"looptype", iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
	  GameObject.Find("carSound").GetComponent<AudioSource>().Play();
	  yield return new WaitForSeconds (3);
	
	  if(GameObject.Find("Car").transform.position.x > 8) {
		GameObject.Find("carSound").GetComponent<AudioSource>().Stop();
		iTween.Stop(t1);
		iTween.Stop(t2);
		iTween.Stop(t_w1);
		iTween.Stop(t_w2);
		iTween.MoveTo(GameObject.Find("Ch1"),iTween.Hash("x",42.5f,"y",-0.4f,"time",4f,"islocal",true,"easetype",iTween.EaseType.linear));
	    StartCoroutine("stop_walkAnim");
 	  }
	}
	/// <summary>
	/// The 4 s wait matches Ch1's 4 s walk. Ch1 is then hidden and replaced by the active chr, and
	/// 0.1 s later the stick starts pulsing and becomes draggable.
	/// </summary>
	IEnumerator stop_walkAnim() {
		yield return new WaitForSeconds(4);
		GameObject.Find("Ch1").GetComponent<Animator>().enabled=false;
		GameObject.Find("Ch1").GetComponent<SpriteRenderer>().enabled=false;
		chr.SetActive (true);
		yield return new WaitForSeconds(0.1f);
	    iTween.ScaleTo(GameObject.Find("stick"),iTween.Hash("x",1.2f,"y",1.2f,"time",1f,"easetype",iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	    GameObject.Find("stick").AddComponent<Drag>();

	}
	/// <summary>
	/// Each cycle waits 0.2 s, shows the first group for 0.2 s, then shows the second group for 0.4
	/// s, because its own last wait and the next cycle's first wait both pass. The loop restarts
	/// itself by name, so it never ends while this object is active.
	/// </summary>
	IEnumerator eyesAnim() {
		yield return new WaitForSeconds (0.2f);
			closeEyes.SetActive (true);
			ch1_ce.SetActive (false);
			ch2_ce.SetActive (true);
			ch3_ce.SetActive (false);
			ch4_ce.SetActive (true);
		yield return new WaitForSeconds(0.2f);
		closeEyes.SetActive (false);
		ch1_ce.SetActive (true);
		ch2_ce.SetActive (false);
		ch3_ce.SetActive (true);
		ch4_ce.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		StartCoroutine ("eyesAnim");
	}
}
