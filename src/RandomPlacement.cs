/*
 * At start, moves the object to random x -3.5..3.5, y -3.2..-1.6, z -0.8.
 */
using UnityEngine;

public class RandomPlacement : MonoBehaviour {

	void Start () {
				transform.position = new Vector3(Random.Range(3.5f, -3.5f), Random.Range(-1.6f, -3.2f), -0.8f);
	}
	
	void Update () {
		
		
	}
}
