/*
 * Runs a timed planting and growing scene: Start resets the shared GameManager fields and draws
 * attention to the "tool" object, and the coroutines then play fixed sequences of iTween moves,
 * rotations and scales, sounds and particles, with fixed waits between steps. State is shared with
 * other code only through GameManager.Instance fields (flags, ctr, count and others), and every
 * scene object except the arrays and m1/m2 is looked up by name with GameObject.Find at each use,
 * so a renamed object breaks the step that finds it. Update starts Grow_grapes once
 * GameManager.Instance.count reaches 2, and next() records level progress and loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class Fruits : MonoBehaviour {
	/// <summary>
	/// Both are hidden near the end of water_plant2, once the grapes have grown.
	/// </summary>
	public GameObject m1,m2;
	/// <summary>
	/// The loops index fixed counts, so stems needs at least 9 entries, melons at least 5 and
	/// grapes at least 11, or the coroutine throws IndexOutOfRangeException partway through.
	/// </summary>
	public GameObject[] stems,melons,grapes ;
	void Start () {
		// Forces a 3:2 aspect ratio on the main camera whatever the screen shape.
		Camera.main.aspect=1.5f;
		// Shared fields are set to their starting values before any step runs; count must start at
		// 0 because Update starts Grow_grapes when it reaches 2.
		GameManager.Instance.flag=false;
		GameManager.Instance.flag1=true;
		GameManager.Instance.flag2=true;
		GameManager.Instance.is_water=true;
		GameManager.Instance.in_rect =true;
		GameManager.Instance.ctr=1;
		GameManager.Instance.count=0;
		GameManager.Instance.dropno=0;

		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x",-2.89, "y",-0.1, "time",3, "islocal", true, "easetype", iTween.EaseType.linear));
		// Runs alongside the move: the scale loops between its current size and 1.2 every second
		// (pingPong) until something else tweens or removes it.
		iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	IEnumerator throw_mud(){
		yield return new WaitForSeconds(1);
		GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled=true;
		// The hand sprite is shown at a fixed local position after a 1 second delay.
		GameObject.Find ("hand").transform.localPosition=new Vector3(-4.73f,-0.98f);
	}
	IEnumerator bigg_hole(){
		// ctr changes at once, before the wait; Start sets it to 1, so one call leaves 0, and
		// fill_hole raises it again.
		GameManager.Instance.ctr--;
		yield return new WaitForSeconds(3);
		// The h1 collider becomes clickable only after the 3 second wait.
		GameObject.Find ("h1").GetComponent<BoxCollider>().enabled=true;
	}
	IEnumerator move_tool(){
		yield return new WaitForSeconds(1);
		// Returns the tool to the same local spot Start moves it to.
		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x",-2.89, "y",-0.1, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		// Removing Drag stops further dragging of the tool; Active_seed adds a new Drag later,
		// making it draggable again.
		Destroy(GameObject.Find("tool").GetComponent<Drag>());
		yield return new WaitForSeconds(2);
		// The seed packet slides in only after the tool's 2 second move ends, then starts pulsing
		// 2 seconds later.
		iTween.MoveTo(GameObject.Find("seedPacket"), iTween.Hash("x",-7.38, "y",-0.26, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(GameObject.Find("seedPacket"), iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	IEnumerator move_water(){
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x",10.43, "y",-0.1, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// The textS2 sound plays as the watering can slides to local (-1.15, -0.1), the same spot
		// Active_plant returns it to.
		GameObject.Find("textS2").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",-1.15, "y",-0.1, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		
	}
	IEnumerator Active_seed(){
		yield return new WaitForSeconds(1);
		// Each RotateTo uses a 0.1s delay and 0.2s duration, so it finishes inside the following 1
		// second wait.
		iTween.RotateTo(GameObject.Find("top"), iTween.Hash("z",15.062, "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("seedPacket"), iTween.Hash("z",-53.12, "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("seed").GetComponent<SpriteRenderer>().enabled=true;
		yield return new WaitForSeconds(2);
		// The packet is turned back to 0 and sent to the same resting spot move_tool used.
		iTween.RotateTo(GameObject.Find("seedPacket"), iTween.Hash("z",0 , "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("seedPacket"), iTween.Hash("x",-7.38, "y",-0.26, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		GameObject.Find("mud").GetComponent<BoxCollider>().enabled=true;
		// flag1 is set true in Start and cleared here once the seed is in place.
		GameManager.Instance.flag1=false;
		// Gives the tool a fresh Drag and restarts its pulse so the next step can be done by
		// dragging.
		GameObject.Find("tool").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	IEnumerator fill_hole(){
		// Opposite of bigg_hole: enables the mud3 collider and raises ctr at once, before the
		// wait.
		GameObject.Find("mud3").GetComponent<BoxCollider>().enabled=true;
		GameManager.Instance.ctr++;
		yield return new WaitForSeconds(1);
		GameObject.Find ("hand").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("hand").transform.localPosition=new Vector3(-4.05f,-0.22f);
		
	}
	IEnumerator Grow_grapes(){
		// Started from Update when count reaches 2; flag2 is cleared immediately, then basket,
		// background and watering can move in turn.
		GameManager.Instance.flag2=false;
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x",11.34, "y",-1.63, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x",-3.5, "y",0.04, "time",3, "islocal", true, "easetype", iTween.EaseType.linear));
		GameManager.Instance.is_water=false;
		yield return new WaitForSeconds(3);
		// The watering can gets a Drag and parks at local (8.6, -2.41), the spot water_plant1 and
		// water_plant2 return it to.
		GameObject.Find("water").AddComponent<Drag>();
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",8.6, "y",-2.41, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		GameObject.Find("textS2").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",0.8, "y",0.8, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	IEnumerator Active_plant(){
		yield return new WaitForSeconds(1);
		// Repeats the Rotate_water pour inline (tilt to 40, particles, 5 seconds of sound) before
		// the plant growth starts.
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",40, "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
		GameObject.Find("waterS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(5);
		GameObject.Find("waterS").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",0 , "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",-1.15, "y",-0.1, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.ScaleTo(GameObject.Find("melon_plant"), iTween.Hash("x",1, "y",1, "time",1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.ScaleTo(GameObject.Find("melon_plant"), iTween.Hash("x",1, "y",1, "time",1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		
		// Stems scale up over 3 seconds; the melons start 2 seconds later, so the two growths
		// overlap.
		for(int i=0;i<9;i++)
			iTween.ScaleTo(stems[i], iTween.Hash("x",1, "y",1, "time",3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		
		for(int i=0;i<5;i++)
			iTween.ScaleTo(melons[i], iTween.Hash("x",1, "y",1, "time",3, "easetype", iTween.EaseType.linear));
		
		
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",11.52, "y",-0.32, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x",-1.63, "y",-1.63, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// Only melons 2 and 3 pulse, marking them out from the others.
		iTween.ScaleTo(melons[2], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(melons[3], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
			
	}
	IEnumerator Rotate_water(){
		// Total waiting is 1+1+5+1+1 = 9 seconds, which is why callers wait 9 seconds after
		// starting it.
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",40, "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
		GameObject.Find("waterS").GetComponent<AudioSource>().Play();	
		yield return new WaitForSeconds(5);
		GameObject.Find("waterS").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",0 , "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
	}
	IEnumerator Rotate_water2(){
		yield return new WaitForSeconds(1);
		// Same pour as Rotate_water but tilting to -40, the opposite direction.
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",-40, "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
		GameObject.Find("waterS").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(5);
		GameObject.Find("waterS").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("water"), iTween.Hash("z",0 , "time",0.2f,"delay",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);	}
	//left water
	IEnumerator water_plant1(){
		// Started by name so it runs alongside; the 9 second wait lets the whole pour finish
		// before the can moves.
		StartCoroutine ("Rotate_water");
		yield return new WaitForSeconds(9);
		// No islocal key here, so this move uses world coordinates, unlike the local-space moves
		// elsewhere.
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",-1.8, "y",-0.48, "time",1, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",0.5, "y",0.5, "time",1, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Rotate_water");
		yield return new WaitForSeconds(9);
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",8.6, "y",-2.41, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",0.7, "y",0.7, "time",2, "easetype", iTween.EaseType.linear));
		// in_rect is cleared before the can becomes draggable again.
		GameManager.Instance.in_rect=false;
		yield return new WaitForSeconds(2);
		// Drag is added only after the 2 second return move has finished.
		GameObject.Find("water").AddComponent<Drag>();
	}
	//right water
	IEnumerator water_plant2(){
		StartCoroutine ("Rotate_water2");
		yield return new WaitForSeconds(9);
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",0.89, "y",-0.53, "time",1, "easetype", iTween.EaseType.linear));
		// A negative x scale mirrors the can horizontally for pouring from the other side; it is
		// set back to positive 0.5 before it returns.
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",-0.5, "y",0.5, "time",1, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Rotate_water2");
		yield return new WaitForSeconds(9);
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",0.5, "y",0.5, "time",0.1, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",8.6, "y",-2.41, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x",0.7, "y",0.7, "time",2, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// All 11 grapes scale up together over 3 seconds, matching the following wait.
		for(int i=0;i<11;i++)
		iTween.ScaleTo(grapes[i], iTween.Hash("x",1, "y",1, "time",3, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3);
		iTween.MoveTo(GameObject.Find("water"), iTween.Hash("x",10.93, "y",-1.35, "time",1, "easetype", iTween.EaseType.linear));
		m1.SetActive(false);
		m2.SetActive(false);

		yield return new WaitForSeconds(2);
		iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x",7.89, "y",-1.76, "time",2, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		// Grapes 0, 3, 5, 8 and 10 pulse; the rest stay still.
		iTween.ScaleTo(grapes[0], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(grapes[3], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(grapes[5], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(grapes[8], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(grapes[10], iTween.Hash("x",1.2, "y",1.2, "time",1, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
	}
	public void next()
	{
		GameManager.Instance.open_card=6;
		GameManager.Instance.from_menu=false;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Unlocks the next level only when the finished level is the highest reached: level 3 with
		// levelinfo 3 makes levelinfo 4, while replaying level 2 leaves it. Missing keys read as
		// 0, so 0 == 0 stores 1.
		if(PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("levelinfo"))
		{
			PlayerPrefs.SetInt("levelinfo",PlayerPrefs.GetInt("levelinfo")+1);
		}
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y",406, "time",1, "islocal", true, "easetype", iTween.EaseType.linear));
		// Loads the scene at build index 1.
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () {
		// Escape, which is also the Android back button, leaves for scene 1 from any point in the
		// sequence.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
		if(GameManager.Instance.count==2)
		{
			// count is reset before starting, so Grow_grapes runs once each time the count reaches
			// 2.
			GameManager.Instance.count=0;
			StartCoroutine ("Grow_grapes");
		}


	}
}
