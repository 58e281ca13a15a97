/*
 * Runs a level-selection screen in which seven cards named "1" to "7" slide between a left spot, a
 * centre spot and a right spot, with GameManager.ctr holding the number of the centred card. Start
 * picks that card from GameManager and unlocks cards 1 to levelinfo. nextLevel and Back step ctr
 * by one and show or hide their buttons at the ends, and chooseLevel records the level and opens
 * LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class selection : MonoBehaviour
{
	/// <summary>
	/// Hiding next at card 7 and back at card 1 is what keeps nextLevel and Back from moving ctr
	/// outside 1 to 7.
	/// </summary>
	public GameObject next, back;

    void Start()
    {
		Camera.main.aspect = 1.5f;
        Debug.Log("levelinfo=" + PlayerPrefs.GetInt("levelinfo"));
		// When from_menu is true the screen opens on card 1 with back hidden. Otherwise open_card
		// picks the card, and an open_card outside 1 to 7 leaves ctr unchanged.
		if (GameManager.Instance.from_menu) {
			GameManager.Instance.ctr = 1;
			back.SetActive (false);
		} else {
			if (GameManager.Instance.open_card == 1) {
				GameManager.Instance.ctr = 1;
				back.SetActive (false);
			} else {
				if (GameManager.Instance.open_card == 2) {
					GameManager.Instance.ctr = 2;
				} else if (GameManager.Instance.open_card == 3) {
					GameManager.Instance.ctr = 3;
				} else if (GameManager.Instance.open_card == 4) {
					GameManager.Instance.ctr = 4;
				} else if (GameManager.Instance.open_card == 5) {
					GameManager.Instance.ctr = 5;
				} else if (GameManager.Instance.open_card == 6) {
					GameManager.Instance.ctr = 6;
				} else if (GameManager.Instance.open_card == 7) { 
					GameManager.Instance.ctr = 7;
					next.SetActive (false);
				}

				for (int i = 1; i < GameManager.Instance.open_card; i++) {
					// A near-zero time makes the move effectively instant. For example, with
					// open_card = 4, cards 1 to 3 are parked left and card 4 is centred.
					iTween.MoveTo (GameObject.Find (i.ToString ()), iTween.Hash ("x", -935f, "y", -27f, "time", .000001f, "islocal", true, "easetype", iTween.EaseType.linear));
				}
				// The centre spot is local (8, -17), the same target that nextLevel and Back use.
				iTween.MoveTo (GameObject.Find (GameManager.Instance.ctr.ToString ()), iTween.Hash ("x", 8f, "y", -17f, "time", .000001f, "islocal", true, "easetype", iTween.EaseType.linear));

			}
		}
       
		Debug.Log ("levelInfo=" + PlayerPrefs.GetInt ("levelinfo"));
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved levelinfo no card is
        // unlocked. With levelinfo 3, cards 1 to 3 get opaque white and working buttons, and the
        // rest keep their scene look.
        for (int i = 1; i <= PlayerPrefs.GetInt("levelinfo"); i++)
        {
            GameObject.Find("" + i).GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("" + i).GetComponent<Button>().enabled = true;
        }

    }
    // Update is called once per frame
    void Update()
    {
		if (Input.GetKey(KeyCode.Escape))
        {
            // Destroys the object named bgS before loading build index 0.
            Destroy(GameObject.Find("bgS"));
            Application.LoadLevel(0);
        }
    }

    public void nextLevel()
    {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// The outgoing card parks left at (-935, -27) while the new one slides to the centre over
		// the same 2 s. For example, ctr 6 becomes 7 and next is hidden.
		iTween.MoveTo (GameObject.Find (GameManager.Instance.ctr.ToString()), iTween.Hash ("x", -935f, "y", -27f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameManager.Instance.ctr+=1;
		iTween.MoveTo (GameObject.Find (GameManager.Instance.ctr.ToString()), iTween.Hash ("x", 8f, "y", -17f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		back.SetActive (true);
		if (GameManager.Instance.ctr == 7) {
			next.SetActive (false);
		}
    }

	public void Back()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Mirrors nextLevel, but the current card parks right at (879, -16). For example, ctr 2
		// becomes 1 and back is hidden.
		iTween.MoveTo (GameObject.Find (GameManager.Instance.ctr.ToString ()), iTween.Hash ("x", 879f, "y", -16f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameManager.Instance.ctr-=1;
		iTween.MoveTo (GameObject.Find (GameManager.Instance.ctr.ToString ()), iTween.Hash ("x", 8f, "y", -17f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		next.SetActive (true);
		if (GameManager.Instance.ctr == 1) {
			back.SetActive (false);
		}

	}
    public void chooseLevel(int level)
    {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
        // Each case stores the chosen level, which makefood.nextbtn compares with levelinfo, and
        // sets LoadingScene.SceneNumber to one less than it, so level 4 gives SceneNumber 3.
        // Values outside 1 to 7 only play the click.
        switch (level)
        {

            case 1:
                PlayerPrefs.SetInt("level", 1);
              
                    LoadingScene.SceneNumber = 0;
                SceneManager.LoadScene("LoadingScene");
                break;
			case 2:
                
                    PlayerPrefs.SetInt("level", 2);

                    LoadingScene.SceneNumber = 1;
                SceneManager.LoadScene("LoadingScene");
                break;
			case 3:
                
                    PlayerPrefs.SetInt("level", 3);

                    LoadingScene.SceneNumber = 2;
                SceneManager.LoadScene("LoadingScene");
                break;
			case 4:
                
                    PlayerPrefs.SetInt("level", 4);

                    LoadingScene.SceneNumber = 3;
                SceneManager.LoadScene("LoadingScene");
                break;
			case 5:
                
                    PlayerPrefs.SetInt("level", 5);

                    LoadingScene.SceneNumber = 4;
                SceneManager.LoadScene("LoadingScene");
                break;

			case 6:

				PlayerPrefs.SetInt("level", 6);

				LoadingScene.SceneNumber = 5;
				SceneManager.LoadScene("LoadingScene");
				break;

			case 7:

				PlayerPrefs.SetInt ("level", 7);
				Debug.Log ("In 7");

				LoadingScene.SceneNumber = 6;
				SceneManager.LoadScene ("LoadingScene");
				break;

        }
    }
}
