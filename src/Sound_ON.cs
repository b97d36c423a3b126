/*
 * Tapping pauses all audio, saves Mute as 1, and swaps this button for SoundOFF.
 */
using UnityEngine;

public class Sound_ON : MonoBehaviour {

	public GameObject SoundOFF;

	void Start () {
	
	}
	

	void Update () {
	
	}


	void OnMouseDown () {

		AudioListener.pause = true;

		PlayerPrefs.SetInt("Mute", 1);

		gameObject.SetActive(false);

		SoundOFF.SetActive(true);
	}
}
