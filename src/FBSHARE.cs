/*
 * Opens a Facebook feed dialog in the browser on tap. The caption is built once in Start from
 * MouseClick.Score, so it holds the score at the moment this object started, not at the tap.
 */
using UnityEngine;

public class FBSHARE : MonoBehaviour {
		
	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "https://play.google.com/store/apps/developer?id=Valrovia";
	public string Picture;
	public string Name = "My Piku: The Hunting Board SCORE ";
	public string Caption;
	public string Description = "Enjoy fun, free games! Challenge yourself or share with friends. Fun and easy-to-use game.";
	
	void Start () {
		Caption = "I have finshed with the score:  " + "  " +  MouseClick.Score + " . " + "I bet you can have it!";
		Picture = "http://www.theculinaryexchange.com/wp-content/uploads/2015/05/bee-stings-shutterstock_107138072-617x416.jpg";
	}
	
	void Update () {
	
	}
	
	void OnMouseDown(){
		
		ShareScoreOnFB ();
		
	}
	public void ShareScoreOnFB () {	
		
		Application.OpenURL ("https://www.facebook.com/dialog/feed?" + "app_id=" + AppID + "&link=" + Link + "&picture=" + Picture + "&name=" + ReplaceSpace (Name) + "&caption=" + ReplaceSpace (Caption) + "&description=" + ReplaceSpace (Description) + "&redirect_uri=https://facebook.com/");
		
	}
	
	public string ReplaceSpace(string val) {

		// Only spaces become %20, so "My Score" turns into "My%20Score"; every other character
		// passes through unchanged, and Link and Picture never go through this method.
		return val.Replace(" ", "%20");}
}
