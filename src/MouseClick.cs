using UnityEngine;
using System.Collections;

/// <summary>
/// Handles taps on the wood, counts the clicks left, and drops the wood once they are used up.
/// </summary>
public class MouseClick : MonoBehaviour {
	
	public GameObject particle;		//tree particle 
	public Transform pos;			//wood position
	public static GameObject particleObj;//the tree particle placed last

	/// <summary>
	/// click starts each wave equal to level and drops by one on every stuck tap; zero ends the
	/// wave's tapping.
	/// </summary>
	public static int level,click;			//no. of bees to be generated and to be clicked
	public static int Score = 0;			//score
	public GUIStyle style;					//gui style font


	public int num = 0;
	
	public GameObject [] gameobjects;
	public GameObject @object;		//wood

	void Start () 
	{
		// Resetting the statics here is what lets a scene reload start a fresh game; Bee then
		// raises the level to 2 for the first wave.
		level = 1;click = 1;				//initial level and click
		Score = 0;							//initial score
	}
	
	void Update () 
	{
		if (Input.GetButtonDown("Fire1") && click > 0)  // If mouse button click and the clicks are greater than zero
		{  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);			//detect mouse click
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit))
			{   
				// The collider is matched by its name, so the wood object must be named exactly
				// "wood".
				if(hit.collider.name == "wood" ){									//if the hit was on the wood
				
					particleObj = (GameObject)Instantiate(particle, hit.point,Quaternion.identity);		//instantiate the tree particle on position of hit.point
					// Particles start as triggers so they do not push bees while the wood is
					// moving.
					particleObj.GetComponent<Collider>().isTrigger = true;								//set istrigger to true
					// Parenting makes the particles move with the wood as it drops and rises.
					particleObj.transform.parent = GameObject.Find("wood").transform;					//assign the hit as parent
					click--;																		//decrement clicks

				}
			}
		}
		// Starts a new coroutine every frame while click is zero, so many drops overlap.
		if(click <= 0)StartCoroutine(arrived());													//if clicks are less than zero perform wood lerping
	}

	IEnumerator arrived () 
	{
		int wave = level;		//the wave this drop belongs to
		// Each call moves 10% of the way toward y -2.4; the repeated calls from Update are what
		// bring the wood down.
		@object.transform.position = Vector3.Lerp(@object.transform.position, new Vector3(0, -2.4F , 0), .1F);	//lerp the wood to origin
		
		// Uses the array from the previous search; the first time it is whatever the inspector
		// holds.
		for(int i = 0; i < gameobjects.Length; i++)gameobjects [i].GetComponent<Collider>().isTrigger = true;	//set istrigger of the object to true
		
		yield return new WaitForSeconds(2);
		if(wave != level) yield break;		//a new wave has begun: this drop is over
		
		gameobjects = GameObject.FindGameObjectsWithTag("Target");				//Find if there are any target objects [for gameover check]
		// After two seconds the particles become solid so that CollisionOn can hit bees.
		for(int i = 0; i < gameobjects.Length; i++)gameobjects [i].GetComponent<Collider>().isTrigger = false;
		
		yield return new WaitForSeconds(0.5F);
		if(wave != level) yield break;
		
		// Signals Bee that the drop is over so it can check for game over.
		Bee.dropped = true; 

		
	}

	//example [GUI] for score text
	void OnGUI () {
		
		// Builds a new style on every GUI event.
		style = new GUIStyle();
		style.fontSize = 23;
	}

}
