using UnityEngine;

public class BeeCollision : MonoBehaviour {

	void Start () {

	}
	

	void Update () {

		// Clears isKinematic every frame, undoing the collision handler's setting on the following
		// frame.
		GetComponent<Rigidbody>().isKinematic = false;	//set to gravity false for protecting collision rotation

	}

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "Bee")
		{
			// The bee is frozen for one frame while it is moved, so the collision does not push it
			// around.
			GetComponent<Rigidbody>().isKinematic = true;			//disable gravity

			// Random.Range(7, -7) is the integer overload, so x is a whole number from -6 to 7.
			transform.position = new Vector3(Random.Range(7,-7), Random.Range(-0.6F, -4.2F), -0.8F);	//bound the position of bess within field
		}
	}
}
