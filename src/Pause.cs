/*
 * Tapping pauses the game: it may first show a RevMob fullscreen ad, then freezes Time.timeScale,
 * shows the ps menu and hides this button.
 */
using UnityEngine;
using System.Collections.Generic;


public class Pause : MonoBehaviour {

	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	private RevMob revmob;

	public int adCounter;

	public GameObject ps;

	void Start () {
		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");
	}



	void Update () {
	
	}
	


	void OnMouseDown () {

		//ADD ADS COUNTER
		adCounter ++;

		// Random.Range(1, 3) yields 1 or 2, so on a device the second tap shows an ad half the
		// time and the third tap always does; the counter then resets to 0.
		if (adCounter > Random.Range (1, 3) && revmob.IsDevice ())
				{
					Debug.Log ("[RevMob Sample App - JavaScript] Show Fullscreen");
						RevMobFullscreen fullscreen = revmob.CreateFullscreen ();
						fullscreen.Show ();
						fullscreen = null;
						adCounter = 0;
			
				}



		//PAUSE TIME


		Time.timeScale = 0;

		//ENABLE PAUSE MENU
		ps.SetActive(true);
		
		//DISABLE CURRENT PAUSE BUTTON
		gameObject.SetActive(false);

		Debug.Log ("" + Ad_shown.ads);

		}




}
