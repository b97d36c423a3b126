using UnityEngine;
using UnityEngine.UI;	//Used for User Interface [Text]


public class TargetCount : MonoBehaviour {



	void Start () {


	}
	

	void Update () {

		// Shows the clicks left in the current wave.
		GetComponent<Text>().text = "" + MouseClick.click;
	
	}
}
