using UnityEngine;
using UnityEngine.UI;

public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object, and the background music it carries, alive across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
