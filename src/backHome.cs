/*
 * Runs a four-stop car scene driven by the shared GameManager counter ctr and flag move_car. A
 * movedown handler sets move_car. Update then scrolls bg toward the stop for the current ctr and
 * spins t1 and t2. When bg passes that stop's threshold, Update clears move_car, swaps to the next
 * button and starts back_home. back_home plays a goodbye and walks one character sprite off, and
 * only afterwards increments ctr, which unlocks the next movedown handler. After the fourth stop,
 * Go drives the car away and slides in the next button, whose handler reloads scene 0.
 */
using UnityEngine;
using System.Collections;
public class backHome : MonoBehaviour
{
    /// <summary>
    /// Two-frame pose sets toggled by eyesAnim: t_ce, ch2_ce, eyes2, ch4_ce and eyes4 show in one
    /// frame, and ch1_ce, eyes1, ch3_ce and eyes3 show in the other.
    /// </summary>
    public GameObject t_ce;
    public GameObject ch1_ce;
    public GameObject ch2_ce;
    public GameObject ch3_ce;
    public GameObject eyes1;
    public GameObject eyes2;
    public GameObject eyes3;
    public GameObject eyes4;
    public GameObject ch4_ce;
    /// <summary>
    /// Stop buttons: Update hides the current one and shows the next as each stop is reached, and
    /// after btn4 none is shown.
    /// </summary>
    public GameObject btn1;
    public GameObject btn2;
    public GameObject btn3;
    public GameObject btn4;
    /// <summary>
    /// Held by reference because back_home hides scene objects found with GameObject.Find, which
    /// cannot return inactive objects, so re-enabling later goes through these fields.
    /// </summary>
    public GameObject ch1;
    public GameObject ch2;
    public GameObject ch3;
    public GameObject ch4;
        
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // Resets the shared stop counter to the first stop; movedown2 to movedown4 and every
        // branch in Update and back_home key on it.
        GameManager.Instance.ctr = 1;

        StartCoroutine("eyesAnim");
    }
    public void movedown1()
    {
        // Unlike movedown2 to movedown4, this has no ctr check, so it starts the car for whatever
        // stop ctr currently names.
        GameObject.Find("carS").GetComponent<AudioSource>().Play();
        GameManager.Instance.move_car = true;
		Debug.Log (" In move down1 ");
    }
    public void movedown2()
    {
        // Ignored until back_home has raised ctr to 2, about 6 seconds (a 2 s wait plus a 4 s
        // walk) after stop 1 is reached, even though btn2 is already visible by then.
        if (GameManager.Instance.ctr == 2)
        {
            GameObject.Find("carS").GetComponent<AudioSource>().Play();
            GameManager.Instance.move_car = true;
        }
    }
    public void movedown3()
    {
        if (GameManager.Instance.ctr == 3)
        {
            GameObject.Find("carS").GetComponent<AudioSource>().Play();
            GameManager.Instance.move_car = true;
        }
    }
    public void movedown4()
    {
        if (GameManager.Instance.ctr == 4)
        {
            GameObject.Find("carS").GetComponent<AudioSource>().Play();
            GameManager.Instance.move_car = true;
        }
    }
    public void moveUp()
    {
        // Clearing move_car halts Update's per-frame tweening of bg, and iTween.Stop ends the
        // looping wheel spins started there.
        GameObject.Find("carS").GetComponent<AudioSource>().Stop();
        GameManager.Instance.move_car = false;
        iTween.Stop(GameObject.Find("t1"));
        iTween.Stop(GameObject.Find("t2"));
    }
    public void next_btn()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Slides next back to local y 447, undoing Go's move to 166, before the ad and the reload
        // of scene index 0.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 447f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        DorbeVan.ShowUnityAd();
        Destroy(GameObject.Find("bgS"));
        Application.LoadLevel(0);
    }
    IEnumerator eyesAnim()
	{
		// Each cycle shows frame A after 0.2 s and frame B after another 0.2 s. The restarted
		// coroutine then waits 0.2 s plus its own first 0.2 s, so frame A lasts 0.2 s and frame B
		// 0.4 s. Each pass ends once it has started its successor.
		yield return new WaitForSeconds (0.2f);
		t_ce.SetActive (true);
		ch1_ce.SetActive (false);
		eyes1.SetActive (false);
		ch2_ce.SetActive (true);
		eyes2.SetActive (true);
		ch3_ce.SetActive (false);
		eyes3.SetActive (false);
		ch4_ce.SetActive (true);
		eyes4.SetActive (true);
		yield return new WaitForSeconds (0.2f);
		t_ce.SetActive (false);
		ch1_ce.SetActive (true);
		eyes1.SetActive (true);
		ch2_ce.SetActive (false);
		eyes2.SetActive (false);
		ch3_ce.SetActive (true);
		eyes3.SetActive (true);
		ch4_ce.SetActive (false);
		eyes4.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		StartCoroutine ("eyesAnim");
	}
	IEnumerator back_home()
	{
        yield return new WaitForSeconds(2f);
        // ctr still holds the stop just reached and is incremented only after the waits. Stop 1
        // sends off character 4, stop 2 character 3, stop 3 character 2 and stop 4 character 1.
        if (GameManager.Instance.ctr==1)
        {
            GameObject.Find("byeLilly").GetComponent<AudioSource>().Play();
            // The found ch4 is hidden and the chr4 sprite shown and walked to local x 60.9 over 4
            // s. Afterwards chr4 is hidden and the ch4 field re-enabled, because Find cannot
            // return inactive objects.
            GameObject.Find("ch4").SetActive(false);
            GameObject.Find("chr4").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("chr4"), iTween.Hash("x", 60.9f, "y", -0.6f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(4f);
            GameObject.Find("chr4").SetActive(false);
            ch4.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 2)
        {
            GameObject.Find("byeM").GetComponent<AudioSource>().Play();
            GameObject.Find("ch3").SetActive(false);
            GameObject.Find("chr3").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("chr3"), iTween.Hash("x", 43.4f, "y", -0.6f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(4f);
            GameObject.Find("chr3").SetActive(false);
            ch3.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 3)
        {
            GameObject.Find("byeAna").GetComponent<AudioSource>().Play();
            GameObject.Find("ch2").SetActive(false);
            GameObject.Find("chr2").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("chr2"), iTween.Hash("x", 23.5f, "y", -0.6f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(4f);
            GameObject.Find("chr2").SetActive(false);
            ch2.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 4)
        {
            GameObject.Find("byebill").GetComponent<AudioSource>().Play();
            GameObject.Find("ch1").SetActive(false);
            GameObject.Find("chr1").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("chr1"), iTween.Hash("x", 4.83f, "y", -0.6f, "time", 4f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(4f);
            GameObject.Find("chr1").SetActive(false);
            ch1.SetActive(true);
            // Only the last stop continues into Go, after an extra 1 s pause.
            yield return new WaitForSeconds(1f);
            StartCoroutine("Go");
        }
		// Advancing ctr here unlocks the next movedown handler and selects the next branch in
		// Update.
		GameManager.Instance.ctr++;
	}
	IEnumerator Go()
	{
        yield return new WaitForSeconds(2f);
		GameObject.Find ("carS").GetComponent<AudioSource> ().Play ();
		// The car moves to local x -15.5 over 5 s while t1 and t2 spin endlessly at speed 50. bg
		// scrolls to world x 3.4 starting 3 s in, and 3 s after that the next button slides to
		// local y 166.
		iTween.MoveTo(GameObject.Find("Car"), iTween.Hash("x", -15.5f, "time", 5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("bg"), iTween.Hash("x", 3.4f, "time", 3f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("carS").GetComponent<AudioSource> ().Stop ();
        yield return new WaitForSeconds (3f);
		GameObject.Find ("comS").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
    // Update is called once per frame
    void Update()
    {
        //for Device Back Button
        if (Input.GetKey(KeyCode.Escape))
        {
            // Loads build index 1, whereas next_btn loads index 0.
            Application.LoadLevel(1);
        }
        if (GameManager.Instance.move_car)
        {
			Debug.Log(" In if ");
            if (GameManager.Instance.ctr == 1)
            {
                // Runs every frame while move_car is set: MoveUpdate eases bg toward world x -64.1
                // with an 8 s time, and the wheel RotateBy calls are issued again each frame.
                iTween.MoveUpdate(GameObject.Find("bg"), iTween.Hash("x", -64.1f, "time", 8f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                // The threshold sits 0.3 below the -64.1 target, so with bg rising in x from
                // further left, the stop fires just short of the target. The later stops pair
                // -46.4 with -46.1, -26.7 with -26.5, and -7.9 with -7.7.
                if (GameObject.Find("bg").transform.position.x > -64.4f)
                {
                    GameObject.Find("carS").GetComponent<AudioSource>().Stop();
                    // Clearing move_car in the same frame keeps the next Update from entering this
                    // branch and starting back_home again.
                    GameManager.Instance.move_car = false;
                    iTween.Stop(GameObject.Find("t1"));
                    iTween.Stop(GameObject.Find("t2"));
                    btn1.SetActive(false);
                    btn2.SetActive(true);
                    StartCoroutine("back_home");
                }
            }
            else if (GameManager.Instance.ctr == 2)
            {
                // Stops 2 to 4 use a 5 s MoveUpdate time instead of stop 1's 8 s.
                iTween.MoveUpdate(GameObject.Find("bg"), iTween.Hash("x", -46.1f, "time", 5f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                if (GameObject.Find("bg").transform.position.x > -46.4f)
                {
                    GameObject.Find("carS").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.move_car = false;
                    iTween.Stop(GameObject.Find("t1"));
                    iTween.Stop(GameObject.Find("t2"));
                    btn2.SetActive(false);
                    btn3.SetActive(true);
                    StartCoroutine("back_home");
                }
            }
            else if (GameManager.Instance.ctr == 3)
            {
                iTween.MoveUpdate(GameObject.Find("bg"), iTween.Hash("x", -26.5f, "time", 5f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                if (GameObject.Find("bg").transform.position.x > -26.7f)
                {
                    GameObject.Find("carS").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.move_car = false;
                    iTween.Stop(GameObject.Find("t1"));
                    iTween.Stop(GameObject.Find("t2"));
                    btn3.SetActive(false);
                    btn4.SetActive(true);
                    StartCoroutine("back_home");
                }
            }
            else if (GameManager.Instance.ctr == 4)
            {
                iTween.MoveUpdate(GameObject.Find("bg"), iTween.Hash("x", -7.7f, "time", 5f, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t1"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
				iTween.RotateBy(GameObject.Find("t2"), iTween.Hash("z", -45f, "speed", 60f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
                if (GameObject.Find("bg").transform.position.x > -7.9f)
                {
                    GameObject.Find("carS").GetComponent<AudioSource>().Stop();
                    GameManager.Instance.move_car = false;
                    iTween.Stop(GameObject.Find("t1"));
                    iTween.Stop(GameObject.Find("t2"));
                    // No button follows the last stop; back_home runs Go instead, which brings in
                    // the next button.
                    btn4.SetActive(false);
                    StartCoroutine("back_home");
                }
            }
        }
    }
}
