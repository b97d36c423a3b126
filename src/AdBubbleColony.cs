using UnityEngine;

/// <summary>
/// Same as AdBubble but with a weaker push, and a tap is worth twenty seconds.
/// </summary>
public class AdBubbleColony : MonoBehaviour {

	public float thrust;
	public Rigidbody rb;

	
	void Start () {

		rb = GetComponent <Rigidbody>();
		thrust = 0.23f;

	}
	
	void Update () {

			//move towards left
		rb.AddForce(-Vector2.right * thrust);

		//Destroy obj after a period od time
		Destroy(gameObject, 9.0f);



	
	}





	 void OnMouseDown(){
	
		//Play Audio
		GetComponent<AudioSource>().Play();
		
		//ADD THE POP COUNT TO TIMER
		Timer.count += 20;
		GetComponent<Collider>().enabled = false;	//one bonus a bubble: no more taps before it is destroyed

			//destroy the bubble after specific amount of time
		Destroy(gameObject, 1.0f);
	
	}

}
