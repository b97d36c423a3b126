/*
 * Every frame starts a coroutine that, 3.5 seconds later, activates the koko object.
 */
using UnityEngine;
using System.Collections;

public class Anime_Kokou : MonoBehaviour {

	public GameObject koko;

	void Start () {
		

	}
	
	void Update () {

		StartCoroutine(Kokou());


	}

	IEnumerator Kokou () {
		
		yield return new WaitForSeconds(3.5f);

		koko.gameObject.SetActive(true);
		
		}
}
