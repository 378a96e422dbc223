/*
 * Waits nine seconds after the object starts, using a coroutine, then replaces the current scene
 * by loading the MainMenu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashSceen : MonoBehaviour {
	
	

	// Use this for initialization
	void Start () {
		
		StartCoroutine (GoToMainMenu ());
	}
	
	IEnumerator GoToMainMenu(){
		
		yield return new WaitForSeconds (9.0f);
		SceneManager.LoadScene ("MainMenu");
	}
}
