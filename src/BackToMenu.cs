using UnityEngine;

public class BackToMenu : MonoBehaviour {

	public GameObject playMisc;
	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Counts toward the ad threshold that Restart checks, then restores normal time before the
	/// menu scene loads.
	/// </summary>
	void OnMouseDown () {
		//ADD ADS COUNTER
		Ad_shown.ads++;
		
		//MAKE TIME WORK
			Time.timeScale = 1;
		
	//play sound
		playMisc.GetComponent<AudioSource>().Play();

		//Load Level -> Scene
		Application.LoadLevel(0);
	}
}
