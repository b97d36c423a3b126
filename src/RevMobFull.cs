/*
 * Starts a RevMob session in Start and, on each tap, shows a new fullscreen ad when RevMob reports
 * a device; off a device a tap does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevMobFull : MonoBehaviour {

	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	private RevMob             revmob;
	
	void Start () {
		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");
	}
	
	void Update () {
	
	}
	
	void OnMouseDown () {
		

		if (revmob.IsDevice ()) {
			Debug.Log ("[RevMob Sample App - JavaScript] Show Fullscreen");
			RevMobFullscreen fullscreen = revmob.CreateFullscreen ();
			fullscreen.Show ();
			fullscreen = null;
		}
	}
	
}
