/*
 * Tapping unpauses all audio, saves Mute as 0, and swaps this button for SoundON.
 */
using UnityEngine;

public class Sound_OFF : MonoBehaviour {

	public GameObject SoundON;

	void Start () {
	
	}
	
	void Update () {
	
	}


	void OnMouseDown () {

		AudioListener.pause = false;

		PlayerPrefs.SetInt("Mute", 0);

		gameObject.SetActive(false);

		SoundON.SetActive(true);
	}


}
