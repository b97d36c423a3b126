using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns each wave, lifts the wood back up, and decides when the game-over screen appears.
/// </summary>
public class Bee : MonoBehaviour 
{

	public GameObject bee;
	public GameObject beeObj;

	public GameObject wood;
	public bool moving = false;

	public GameObject[] gameObjects;
	public static bool dropped = false;
	public GameObject GameOver;
	public GameObject pause;

	void Start () 
	{
	
	}
	
	void Update () 
	{
		if(moving)
			
			StartCoroutine(move());

		beeCreation();
		gameOver();

	}

	public void beeCreation()
	{
		// An empty board means the wave is cleared: the level goes up and level bees spawn, so
		// level 2 gives 2 bees and 2 clicks.
		if(GameObject.FindGameObjectsWithTag("Bee").Length == 0){			//initially no bees, create a set of bees

			MouseClick.level = MouseClick.level + 1;							//increment level
			MouseClick.click = MouseClick.level;								//set number of clicks according to level
			// The wood collider stays off until move re-enables it, so taps do not land while the
			// wood is travelling.
			wood.GetComponent<Collider>().enabled = false;					//disable the wood collider
			moving  = true;													//ready to move
			
			for(int i = 1; i <= MouseClick.level; i++)
				beeObj = (GameObject)Instantiate(bee,new Vector3(Random.Range(6.75F, -6.75F), Random.Range(-0.6F, -4.2F), -0.8F), bee.transform.rotation);	//instantiate bees accordingly
			
			// Removes the particles stuck on the wood during the last wave.
			DestroyAllObjects();		
		}
	}

	IEnumerator move()
	{

		yield return new WaitForSeconds(1);

		// Moves only 10% of the remaining distance toward y 2.44 per call, so a single call does
		// not reach the target.
		wood.transform.position = Vector3.Lerp(wood.transform.position, new Vector3(0, 2.44F, 0), .1F);			//Lerp towards upwards
		
		yield return new WaitForSeconds(1);

		wood.GetComponent<Collider>().enabled = true;							//enable the collider

		moving = false;														//freeze motion									
	

	}

	public void DestroyAllObjects()
	{
			gameObjects = GameObject.FindGameObjectsWithTag("Target");
			
			for (var i = 0 ; i < gameObjects.Length ; i ++)
			{
				Destroy(gameObjects[i]);
			}
	}

	/// <summary>
	/// Game over needs all four: the drop has finished (dropped), bees are still left, the wood is not
	/// moving, and no clicks remain.
	/// </summary>
	public void gameOver(){
		
		//The object can only appear when all the bees has faced
		//With the clicks are less than zero
		if(dropped)
		if(GameObject.FindGameObjectsWithTag("Bee").Length>0)
		if(!moving)
		if(MouseClick.click <= 0)
		{
			GameOver.SetActive(true);
			pause.SetActive(false);
		}

		// Any remaining click clears dropped, so a stale flag from the last drop cannot end the next
		// wave.
		if(MouseClick.click > 0)
			dropped = false;
						
		}

	}
