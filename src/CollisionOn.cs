using UnityEngine;

public class CollisionOn : MonoBehaviour {


	
	public GameObject exp;	//Explosion Particle [ ExplosionParticles ]
	public GameObject flsh;	//Flash Sparkle [ SparkExplodeParticles ]

	public GameObject EXP;	//Instantiated Explosion Object
	public GameObject FLSH;	//Instantiated Flash Object


	void Start () {

	}
	

	void Update () {

	}

	/// <summary>
	/// Kills a bee that touches a stuck particle, scores it, adds one second, and plays a short
	/// effect.
	/// </summary>
	void OnCollisionEnter(Collision col){

		if(col.gameObject.tag == "Bee")
		{
			// Only the first contact point is used to place the effects.
			ContactPoint contact = col.contacts[0];
	
			Destroy(col.gameObject);						//Destroy the bees [X]
			
			MouseClick.Score++;								//Score[ Kills ] [ + ]

			// Every kill adds one second to the timer, on top of any bubble bonuses.
			Timer.count = Timer.count + 1;					//Pops to the timer [ +1 ]

			EXP = (GameObject)Instantiate(exp, contact.point, exp.transform.rotation);
			FLSH = (GameObject)Instantiate(flsh, contact.point, flsh.transform.rotation);

			//Destroy explosion after some time
			Destroy(EXP.gameObject, 0.4F);
			Destroy(FLSH.gameObject, 0.4F);





		}
	}


}
