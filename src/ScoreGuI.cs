using UnityEngine;
using UnityEngine.UI;	//Used for User Interface [Text]

public class ScoreGuI : MonoBehaviour {
		
	void Start () {
	
	}
	

	void Update () {

		// Copied every frame; the Text component must be on the same object.
		GetComponent<Text>().text = "" + MouseClick.Score;

	}
}
