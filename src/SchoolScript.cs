/*
 * Runs a classroom scene in which four characters, one per press of the start button, walk in,
 * turn away, cross the room and end up seated, after which a jeep drives off and a Next control
 * slides in. GameManager.Instance.ctr is the shared state: Start sets it to 1, onStart and
 * changeAnim both branch on it, and changeAnim adds one at the end of each character's sequence.
 * onStart hides the button and launches changeAnim, which shows the button again only after a
 * character sequence, so each press plays exactly one step. Separately, eyesAnim loops a blink for
 * as long as the object runs coroutines.
 */
using UnityEngine;
using System.Collections;

public class SchoolScript : MonoBehaviour
{

    /// <summary>
    /// Blink objects; eyesAnim switches them between two opposite states every 0.2 seconds.
    /// </summary>
    public GameObject closeEyes, ch1_ce, ch2_ce, ch3_ce, ch4_ce;
    /// <summary>
    /// Seated versions of the four characters, switched on at the end of each character's sequence
    /// and not switched off in this class.
    /// </summary>
    public GameObject ch1Sit, ch2Sit, ch3Sit, ch4Sit;
    /// <summary>
    /// Start button; onStart hides it and changeAnim shows it again after each character sequence,
    /// but not after the jeep sequence.
    /// </summary>
    public GameObject srt_btn;



    void Start()
    {
        // Forces a 3:2 camera aspect whatever the window shape, so the hard-coded tween
        // coordinates below land in the same place on screen.
        Camera.main.aspect = 1.5f;
        // Reset on every load of this scene, so the sequence always begins with the first
        // character even if the scene is re-entered.
        GameManager.Instance.ctr = 1;
        // Started by name, which lets it be stopped with StopCoroutine("eyesAnim"); nothing here
        // stops it.
        StartCoroutine("eyesAnim");


    }


    void Update()
    {
        // GetKey stays true each frame the key is held, so the load may be requested on several
        // frames before the scene changes.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }

    /// <summary>
    /// One cycle takes 0.6 seconds: wait 0.2, closed state, wait 0.2, open state, wait 0.2, then it
    /// starts a fresh copy of itself and this copy ends, giving an endless chain.
    /// </summary>
    IEnumerator eyesAnim()
    {

        yield return new WaitForSeconds(0.2f);
        closeEyes.SetActive(true);
        // Characters 1 and 3 are in opposite phase to 2 and 4, so the class never blinks all at
        // once.
        ch1_ce.SetActive(false); ch2_ce.SetActive(true); ch3_ce.SetActive(false); ch4_ce.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        closeEyes.SetActive(false);
        ch1_ce.SetActive(true); ch2_ce.SetActive(false); ch3_ce.SetActive(true); ch4_ce.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        StartCoroutine("eyesAnim");
    }

    /// <summary>
    /// Start-button handler; the ctr value picks which character's name sound and walk to play.
    /// </summary>
    public void onStart()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Hiding the button stops a second press during the sequence; two changeAnim runs for the
        // same ctr would each add one and skip a character.
        srt_btn.SetActive(false);
		if (GameManager.Instance.ctr == 1)
        {
            GameObject.Find("callbill").GetComponent<AudioSource>().Play();
            GameObject.Find("ch1walk").GetComponent<Animator>().enabled = true;
            // Linear 3-second walk to local (-1.76, -0.61); changeAnim's first wait is also 3
            // seconds, so its next phase begins as this walk ends.
            iTween.MoveTo(GameObject.Find("ch1walk"),
                iTween.Hash("x", -1.76f, "y", -0.61f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            StartCoroutine("changeAnim");
        }
        else if (GameManager.Instance.ctr == 2)
        {
            GameObject.Find("callAna").GetComponent<AudioSource>().Play();
            GameObject.Find("ch2walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch2walk"),
                iTween.Hash("x", -1.76f, "y", -0.61f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            StartCoroutine("changeAnim");
        }
        else if (GameManager.Instance.ctr == 3)
        {
            GameObject.Find("callM").GetComponent<AudioSource>().Play();
            GameObject.Find("ch3walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch3walk"),
                iTween.Hash("x", -1.76f, "y", -0.61f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            StartCoroutine("changeAnim");
        }
        else if (GameManager.Instance.ctr == 4)
        {
            GameObject.Find("callLilly").GetComponent<AudioSource>().Play();
            GameObject.Find("ch4walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch4walk"),
                iTween.Hash("x", -1.76f, "y", -0.61f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            StartCoroutine("changeAnim");
        }
        else
        {
            // For any ctr outside 1–4 (after all four are seated) no walk plays and changeAnim
            // takes its jeep branch after its 3-second wait.
            StartCoroutine("changeAnim");
        }
    }
    IEnumerator changeAnim()
    {
        // Matches the 3-second walk tween started in onStart.
        yield return new WaitForSeconds(3f);
        if (GameManager.Instance.ctr == 1)
        {
            // GameObject.Find only returns active objects, so these characters are hidden by
            // disabling the SpriteRenderer and Animator rather than SetActive. The walker is
            // hidden but still tweened to a spot beside the back-facing sprite, so it is already
            // in place when it reappears.
            GameObject.Find("ch1walk").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch1back").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch1back").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch1back"),
                iTween.Hash("x", -4.72f, "y", 0.15f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch1back"),
                iTween.Hash("x", 0.5f, "y", 0.5f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("ch1walk"),
                iTween.Hash("x", -5.22f, "y", 0.26f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            // A negative x scale mirrors the sprite; this 1-second scale finishes well before the
            // 3-second moves.
            iTween.ScaleTo(GameObject.Find("ch1walk"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
            // Sorting order 3 puts the walker in front of lower-ordered sprites once it is shown
            // again.
            GameObject.Find("ch1walk").GetComponent<SpriteRenderer>().sortingOrder = 3;
            // Waits out the 3-second move and scale tweens before swapping back.
            yield return new WaitForSeconds(3f);
            GameObject.Find("ch1back").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch1back").GetComponent<SpriteRenderer>().enabled = false;
            // The walker is shown again and walks for 2 seconds to its seat, matched by the
            // 2-second wait below.
            GameObject.Find("ch1walk").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch1walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch1walk"),
                iTween.Hash("x", -1.29f, "y", 1.74f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("ch1walk").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch1walk").GetComponent<SpriteRenderer>().enabled = false;
            // The seated object replaces the hidden walker.
            ch1Sit.SetActive(true);
			// Selects the next character for the next press, e.g. ctr 1 becomes 2; after character
			// 4 it becomes 5, which routes the next press to the jeep branch.
			GameManager.Instance.ctr+=1;
            srt_btn.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 2)
        {
            GameObject.Find("ch2walk").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch2back").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch2back").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch2back"),
                iTween.Hash("x", -4.78f, "y", 0.03f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch2back"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("ch2walk"),
                iTween.Hash("x", -4.82f, "y", 0.25f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch2walk"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("ch2walk").GetComponent<SpriteRenderer>().sortingOrder = 3;
            yield return new WaitForSeconds(3f);
            GameObject.Find("ch2back").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch2back").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch2walk").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch2walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch2walk"),
                iTween.Hash("x", -1.49f, "y", 1.73f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("ch2walk").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch2walk").GetComponent<SpriteRenderer>().enabled = false;
            ch2Sit.SetActive(true);
            GameManager.Instance.ctr+=1;
            srt_btn.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 3)
        {
            GameObject.Find("ch3walk").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch3back").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch3back").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch3back"),
                iTween.Hash("x", -4.84f, "y", 0.09f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch3back"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("ch3walk"),
                iTween.Hash("x", -5.02f, "y", 0.28f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch3walk"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("ch3walk").GetComponent<SpriteRenderer>().sortingOrder = 3;
            yield return new WaitForSeconds(3f);
            GameObject.Find("ch3back").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch3back").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch3walk").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch3walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch3walk"),
                iTween.Hash("x", -1.94f, "y", 1.76f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("ch3walk").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch3walk").GetComponent<SpriteRenderer>().enabled = false;
            ch3Sit.SetActive(true);
            GameManager.Instance.ctr += 1;
            srt_btn.SetActive(true);
        }
        else if (GameManager.Instance.ctr == 4)
        {
            GameObject.Find("ch4walk").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch4back").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch4back").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch4back"),
                iTween.Hash("x", -4.84f, "y", 0.15f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch4back"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 3f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("ch4walk"),
                iTween.Hash("x", -5.01f, "y", 0.18f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("ch4walk"),
                iTween.Hash("x", -0.5f, "y", 0.5f, "time", 1f, "easetype", iTween.EaseType.linear));
            GameObject.Find("ch4walk").GetComponent<SpriteRenderer>().sortingOrder = 3;
            yield return new WaitForSeconds(3f);
            GameObject.Find("ch4back").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch4back").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch4walk").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch4walk").GetComponent<Animator>().enabled = true;
            iTween.MoveTo(GameObject.Find("ch4walk"),
                iTween.Hash("x", -2.36f, "y", 1.66f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(2f);
            GameObject.Find("ch4walk").GetComponent<Animator>().enabled = false;
            GameObject.Find("ch4walk").GetComponent<SpriteRenderer>().enabled = false;
            ch4Sit.SetActive(true);
            GameManager.Instance.ctr += 1;
            srt_btn.SetActive(true);
        }
        else
        {
            // Final sequence: engine sound plays while the jeep moves to world x 10.36 over 4
            // seconds.
            GameObject.Find("carS").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("jeep"),
                iTween.Hash("x", 10.36f, "time", 4f, "easetype", iTween.EaseType.linear));
            // Each wheel turns −45 degrees about z at speed 50 and loops until iTween.Stop is
            // called on it.
            iTween.RotateBy(GameObject.Find("w1"), iTween.Hash("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            iTween.RotateBy(GameObject.Find("w2"), iTween.Hash("z", -45f, "speed", 50f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(4f);
            // Sound and wheels stop only if the jeep's local x is past 9; with no parent offset
            // the 4-second move ends at 10.36, which passes. If the check fails they keep running.
            if (GameObject.Find("jeep").transform.localPosition.x > 9)
            {
                GameObject.Find("carS").GetComponent<AudioSource>().Stop();
                iTween.Stop(GameObject.Find("w1"));
                iTween.Stop(GameObject.Find("w2"));
            }
            // The Next control slides to local y 166 in 1 second whether or not the check above
            // passed.
            iTween.MoveTo(GameObject.Find("Next"),
                iTween.Hash("y", 166f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

    }

    /// <summary>
    /// Next-button handler: sets menu flags, updates saved progress and returns to scene index 1.
    /// </summary>
    public void nextbtn()
    {

        // Both values are written to the GameManager singleton for whatever scene loads next.
        GameManager.Instance.from_menu = false;
        GameManager.Instance.open_card = 2;

        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Raises "levelinfo" only when the current level equals it, so replaying an earlier level
        // changes nothing; level 3 with levelinfo 3 saves 4. GetInt returns 0 for missing keys, so
        // with neither key saved levelinfo becomes 1.
        if (PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("levelinfo"))
        {
            PlayerPrefs.SetInt("levelinfo", PlayerPrefs.GetInt("levelinfo") + 1);
        }
        // Loads build index 1, the same scene Escape loads in Update.
        Application.LoadLevel(1);



    }
}
