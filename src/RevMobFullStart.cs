/*
 * Starts a RevMob session and shows one fullscreen ad right away when RevMob reports a device;
 * nothing else happens after Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevMobFullStart : MonoBehaviour {
	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	private RevMob             revmob;

	void Start () {
		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");
		if (revmob.IsDevice()) {
			RevMobFullscreen fullscreen = revmob.CreateFullscreen();
			fullscreen.Show();
			fullscreen = null;
		}
	}
	
	void Update () {
	
	}
}
