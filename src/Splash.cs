/*
 * Waits three and a half seconds after the splash scene starts, then loads the main menu.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(Wait());
	}


	IEnumerator Wait(){
		
		yield return new WaitForSeconds (3.5f);
		
		Application.LoadLevel ("MainMenu");
	}
}
