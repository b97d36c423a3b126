/*
 * Runs banner and popup ads on a RevMob session opened in Awake, so revmob exists before Start or
 * Update use it. A banner shows once at start, again when the score first passes 18 and again when
 * it first passes 45, each hidden after a random wait. A popup shows whenever the shared clk
 * counter passes 2. The callback methods only write log lines.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;

public class RevMobSampleAppJavaScript : MonoBehaviour {

	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();
	private RevMob             revmob;
	private RevMobBanner              banner;

	/// <summary>
	/// Raised by PopupClk taps; Update resets it to 0 after each popup.
	/// </summary>
	public static int clk;

	/// <summary>
	/// One-shot flags for the score thresholds 18 and 45; Start sets both true and Update clears
	/// each as its banner pair starts.
	/// </summary>
	public bool scoreAd;
	public bool scoreAd1;


	public void Awake ()
	{
		APP_IDS["Android"] = "YOUR_REVMOB_ANDROID_APP_ID";
		APP_IDS["IOS"]     = "YOUR_REVMOB_IOS_APP_ID";
		revmob = RevMob.Start (APP_IDS, "GameObject");

	}
	
	
	
	
	
	void Start () {
		

		// Show and hide start at the same moment, so with a 1 to 3.2 second show wait and an 8.5
		// to 11.5 second hide wait the banner stays up about 5.3 to 10.5 seconds.
		StartCoroutine (showDaBann());
		StartCoroutine (hideDaBann());

		scoreAd = true;
		scoreAd1 = true;




	}

	public void SessionIsStarted () {
		Debug.Log("[RevMob Sample App - javascript] Session Started");
	}
	
	public void SessionNotStarted (object message) {
		Debug.Log("[RevMob Sample App - javascript] Session not started");
	}
	
	public void AdDidReceive (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
	}
	
	public void AdDidFail (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did fail");
	}
	
	public void AdDisplayed (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad displayed");
		
	}
	
	public void UserClickedInTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad clicked");
	}
	
	public void UserClosedTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad closed");
	}
	
	public void VideoLoaded (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Video loaded");
	}
	
	public void VideoStarted (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Video started");
		
	}
	
	public void VideoNotCompletelyLoaded (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Video not completely loaded");
		
	}
	
	public void VideoFinished (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Video finished");
	}
	
	public void RewardedVideoLoaded (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded Video loaded");
	}
	
	public void RewardedVideoStarted (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded Video started");
		
	}
	
	public void RewardedVideoNotCompletelyLoaded (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded Video not completely loaded");
		
	}
	
	public void RewardedVideoFinished (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded Video finished");
	}
	
	public void RewardedVideoCompleted (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded Video completed");
	}
	
	public void RewardedPreRollDisplayed (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Rewarded pre roll displayed");
	}
	
	
	public void EulaIsShown () {
		Debug.Log("[RevMob Sample App - JavaScript] Eula is Shown");
	}
	
	public void EulaAccepted () {
		Debug.Log("[RevMob Sample App - JavaScript] Eula accepted");
	}
	
	public void EulaRejected () {
		Debug.Log("[RevMob Sample App - JavaScript] Eula rejected");
	}

	void Update () {

		// Above 2 means the third tap: counts 0, 1 and 2 do nothing, 3 shows the popup and resets
		// to 0.
		if (clk > 2) {

			Debug.Log ("WOW");

			RevMobPopup popup = revmob.CreatePopup();
			popup.Show();
			clk = 0;
		}


		// Clearing scoreAd here starts one banner pair once the score passes 18.
		if (MouseClick.Score > 18 && scoreAd == true) {

			StartCoroutine (showDaBann ());
			StartCoroutine (hideDaBann1 ());
			scoreAd = false;
			} 
		if (MouseClick.Score > 45 && scoreAd1 == true) {
			
			StartCoroutine (showDaBann());
			StartCoroutine (hideDaBann2());
			scoreAd1 = false;
			} 
		
	}


	/// <summary>
	/// The wait is random, so the banner comes 1 to 3.2 seconds after it is asked for.
	/// </summary>
	public IEnumerator showDaBann () {
		yield return new WaitForSeconds (UnityEngine.Random.Range (1, 3.2F));
		// The banner sits at the top, starting at x = width / 3.26 and sized width / 2.5 by height
		// / 12; on a 1080x1920 screen that gives x 331, 432 wide and 160 high.
		banner = revmob.CreateBanner (RevMob.Position.TopCenter, (int)(Screen.width / 3.26F), 0, (int)(Screen.width / 2.5F), Screen.height / 12);
		banner.Show ();
		Debug.Log ("RevMob");
	
	}

	/// <summary>
	/// Each hide routine acts on whatever banner the field holds when its wait ends, which is the
	/// one created most recently.
	/// </summary>
	public IEnumerator hideDaBann () {
		yield return new WaitForSeconds (UnityEngine.Random.Range (8.5F, 11.5F));
		Debug.Log ("RevMob OUT");
		banner.Hide ();
	
	}


	public IEnumerator hideDaBann1 () {
		yield return new WaitForSeconds (UnityEngine.Random.Range( 8.5F, 11.5F));
				Debug.Log ("RevMob OUT");
				banner.Hide ();
		scoreAd = false;
				
		}

	public IEnumerator hideDaBann2 () {
		yield return new WaitForSeconds (UnityEngine.Random.Range (8.5F, 11.5F));
		Debug.Log ("RevMob OUT");
		banner.Hide ();
		scoreAd1 = false;
		
	}
}
