/*
 * Spawns the bub prefab at this object's position after a random wait, unless gOver is active, and
 * then moves the spawner to a random height between -3.85 and -0.6.
 */
using UnityEngine;
using System;

public class BubbleShoot : MonoBehaviour {

	public GameObject bub;
	public float elapsed;
	public float delay;
	public GameObject gOver;



	void Start () {
	
		elapsed = 0;

		float pos = UnityEngine.Random.Range(-0.62F, -3.85F);
		
		Vector3 position = transform.position;
		position.y = pos;
		transform.position = position;

		// Both waits use the int overload of Random.Range, so they are whole seconds: 18 to 34 for
		// the first, then 52 to 64.
		delay = UnityEngine.Random.Range(18,35);
		
	}
	
	void Update () {
		
		print("" + delay);
		
		
		UnityEngine.Random.seed = (int) System.DateTime.Now.Ticks;
		
		elapsed += Time.deltaTime;
		
		if(elapsed > delay){ 
			
			if(!gOver.active){ 
				
				
				delay = UnityEngine.Random.Range(52,65);
				
				Instantiate(bub, transform.position, transform.rotation);
				
				float pos = UnityEngine.Random.Range(-0.6F, -3.85F);
				
				Vector3 position = transform.position;
				position.y = pos;
				transform.position = position;
				
				//reset time for comparison
				elapsed = 0;
			}
			
		}
	}
}
