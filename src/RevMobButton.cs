/*
 * Starts a RevMob session in Awake and creates a button link that AdBut opens; tapping this object
 * shows a fullscreen ad, but only when RevMob reports a device.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevMobButton : MonoBehaviour {
	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	private RevMob             revmob;
	private RevMobBanner              banner;

	private RevMobLink buttonLink;
		
	public void Awake(){

		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");
		// The link is created only here, so AdBut depends on Awake having run first.
		buttonLink = revmob.CreateButton ();

	}

	void Update () {
	
	}
	public void AdBut(){

		buttonLink.Open ();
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
