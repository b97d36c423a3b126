using UnityEngine;

public class Resume : MonoBehaviour {


	public GameObject rs;		//Resume Menu
	public GameObject button;	//Pause Button
	public GameObject wood;		//wood

	void Start () {
	
	}
	
	void Update () {

		
		//Do not poke while the game is paused

		wood.GetComponent<Collider>().enabled = false;

	}


	/// <summary>
	/// Undoes what Pause did, in reverse: time, menu, button, and then the wood.
	/// </summary>
	void OnMouseDown()
	{
		//Make it work
		Time.timeScale = 1;
		
		//Disable Resume Menu
		rs.SetActive(false);
		
		//Enable Pause Button
		button.SetActive(true);
		
		//Sound on the BUTTON
		button.GetComponent<AudioSource>().Play();

		//Resume the poking
		wood.GetComponent<Collider>().enabled = true;

		
	}
}
