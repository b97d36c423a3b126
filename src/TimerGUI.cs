using UnityEngine;
using UnityEngine.UI;	//Used for User Interface [Text]

public class TimerGUI : MonoBehaviour {
	void Start() {}
	void Update() {
		// "F0" rounds to a whole number, so 9.6 displays as 10.
		GetComponent<Text>().text = Timer.count.ToString("F0");
	}
}
