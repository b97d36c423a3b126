using UnityEngine;

public class Timer : MonoBehaviour 
{
	public static float count;
	/// <summary>
	/// Starting time in seconds, set in the inspector; each new scene load resets count to this
	/// value.
	/// </summary>
	public float countBack = 15;
	public GUIStyle style;

	//Gameover screen
	public GameObject GOver;		//GameOver Screen Object
	public GameObject pause;		//PauseButton Object


	void Start () {

		count = countBack;				//Initialize Count with CoundBack ---> Seconds
	}
	
	
	void Update () {
		//Ticking time must not be negative when clicks are be zero[click == 0] within THAT level
		if(GetComponent<Collider>().enabled && MouseClick.click > 0){
		
		
		count -= Time.deltaTime;	//Ticking [Decrementing time --> Seconds ]


		}
		
		// Clamping to zero and disabling the collider stops the countdown; the game-over screen is
		// shown again every frame after that.
		if(count <= 0){
			//When Count is reached Zero [ TIme is up ], GameOVer Window opens
			
			//GameOVerScreen Activity
			count = 0;
			GetComponent<Collider>().enabled = false;
			GOver.SetActive(true);
			pause.SetActive(false);
			
		} 

	}


	void OnCollisionEnter(Collision col){

		if(col.gameObject.tag == "Kentar")
		{
		}
	}	
	void OnGUI () {
			
		}
}
