/*
 * Each tap raises RevMobSampleAppJavaScript.clk, whose Update shows a popup above 2.
 */
using UnityEngine;

public class PopupClk : MonoBehaviour {
	
	
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	


	void OnMouseDown () {
	
		RevMobSampleAppJavaScript.clk ++;

	
	}

}
