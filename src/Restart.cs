using UnityEngine;
using System.Collections.Generic;

public class Restart : MonoBehaviour {
	
	/// <summary>
	/// Static so that call_it can reach it; it holds whichever instance started last.
	/// </summary>
	public static RevMob revmob;
	
	public static Dictionary<string, string> APP_IDS = new Dictionary<string, string>();

	void Start () {
		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");
	}
	
	void Update () {
		
	}
	

	

	void OnMouseDown () {

		//ADD ADS COUNTER
		Ad_shown.ads++;
		
		//MAKE TIME WORK
		Time.timeScale = 1;

		//SHOW ADS
			
			if (Ad_shown.ads > Random.Range (1, 3) && revmob.IsDevice())
			{
				Debug.Log("[RevMob Sample App - JavaScript] Show Fullscreen");
				RevMobFullscreen fullscreen = revmob.CreateFullscreen();
				fullscreen.Show();
				fullscreen = null;

				//ads pop-up after an particular point is reached

		
		}

		//ACTION PLAYS

		//Sound on the BUTTON
		GetComponent<AudioSource>().Play();

		//Load previous level
		Application.LoadLevel(Application.loadedLevel);

	}


	
	/// <summary>
	/// Throws if revmob has not yet been set by a Start.
	/// </summary>
	public static void call_it () {
		//SHOW ADS
		if (revmob.IsDevice())
		{
			Debug.Log("[RevMob Sample App - JavaScript] Show Fullscreen");
			RevMobFullscreen fullscreen = revmob.CreateFullscreen();
			fullscreen.Show();
			fullscreen = null;
			
			
		}
		

		
		
		
	}

}
