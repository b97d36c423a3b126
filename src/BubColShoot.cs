/*
 * Spawns the bub prefab from this object's position after a random wait, unless gOver is active,
 * then moves the spawner to a random height between -3.85 and -0.6.
 */
using UnityEngine;
using System;

public class BubColShoot : MonoBehaviour {

	public GameObject bub;
	public float elapsed;
	public float delay;
	public GameObject gOver;




	void Start () {
	
		elapsed = 0;

		float pos = UnityEngine.Random.Range(-0.6F, -3.85F);

		Vector3 position = transform.position;
		position.y = pos;
		transform.position = position;

	// The int overload of Random.Range excludes its maximum, so the first wait is 24 to 37 whole
	// seconds; later waits use floats, 38 to 48.5.
	delay = UnityEngine.Random.Range(24,38);

	}
	
	void Update () {


		print("" + delay);

		
		UnityEngine.Random.seed = (int) System.DateTime.Now.Ticks;

		elapsed += Time.deltaTime;
		
		if(elapsed > delay){ 

			if(!gOver.active){ 


			delay = UnityEngine.Random.Range(38,48.5F);
			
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
