/*
 * Saves MouseClick.Score as the stored best when it ties or beats it, then shows the stored best
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;	//Used for User Interface [Text]

public class HighScoreGuI : MonoBehaviour {

	public int score;

	void Start () {
		
		if(MouseClick.Score >= PlayerPrefs.GetInt("score"))
			
		{
			PlayerPrefs.SetInt("score", MouseClick.Score);
			
			PlayerPrefs.Save();
		}

	}
	
	
	void Update () {
		
		GetComponent<Text>().text = "" + PlayerPrefs.GetInt("score");
		
	}
}
