using UnityEngine;

[System.Serializable]
public class TimerGUI : MonoBehaviour {
	public virtual void Start() {}
	public virtual void Update() {
		// "F0" rounds to a whole number, so 9.6 displays as 10.
		gameObject.GetComponent<UnityEngine.UI.Text>().text = System.String.Concat(System.String.Empty, Timer.count.ToString("F0"));
	}
	public virtual void Main() {}
}
