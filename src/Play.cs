/*
 * Tapping plays this object's sound and loads scene index 1.
 */
using UnityEngine;

public class Play : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown () {


		//play sound
		GetComponent<AudioSource>().Play();

		Application.LoadLevel(1);
	}
}
