using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Opsive.ThirdPersonController;

//Description : This file describes what action should be performed with respect to different tags.
//For example when terrorist throws a bottle on superHero then below mentioned file describe that when SuperHero collides with FireWry Object then a fire particle will be instanstiate on SuperHero.

public partial class SuperHero : MonoBehaviour {
	public GamePlayScript gamePlayScript;
	public GameOverScript gameOverScript;
	public Transform bloodPosition;


	public SoundManagerScript soundManager_Script;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	//When SuperHero collidew with specific tag then its show what kind of action should perform.
	void OnCollisionEnter(Collision other){



		//If Current state is not Gameover  and SuperHero collides with HelpObject (Destroy the help Object) the civilian is picked up and playerIntelligentDistanceCalculator.targetDestination and vehicleIntelligentDistanceCalculator.targetDestination point to the finish object.
		if (!GameConstants.isGameOver && other.gameObject.tag == "help" ) 
		{
			
			Help ();
			// Levels are numbered from 1, so level 1 uses index 0. Both guides now point at the
			// finish instead of the help point.
			gamePlayScript.playerIntelligentDistanceCalculator.targetDestination = gamePlayScript.finishCollider [GameConstants.levelNo - 1].transform;
			gamePlayScript.vehicleIntelligentDistanceCalculator.targetDestination = gamePlayScript.finishCollider [GameConstants.levelNo - 1].transform;
			Destroy (other.gameObject);

		}
			
		//If Current state is not Gameover  and SuperHero collides with FinishObject (Destroy the Finish Object) the civilian is dropped and the level is completed.
		if (!GameConstants.isGameOver && other.gameObject.tag == "finish" ) 
		{
			Finish ();
			Destroy (other.gameObject);
		}


		//If Current state is not Gameover  and SuperHero collides with joyStick (Destroy the joyStick Object) then joyStick turorial will be appear.
		if (!GameConstants.isGameOver && other.gameObject.tag == "joyStick" ) 
		{
			gamePlayScript.moveScreenTutorial();
			other.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem (true);
			Destroy (other.gameObject);

		}

		//If Current state is not Gameover  and SuperHero collides with flyButton (Destroy the flyButton Object) then a object button , junp Button, Hit Button, Run Button ,JoyStick,Flybutton will be activate and levelCamera will be false.
		//Then the help object becomes the target destination and the force tutorial will be false.
		if (!GameConstants.isGameOver && other.gameObject.tag == "flyButtonTutorial" ) 
		{
			gamePlayScript.objective_UI.SetActive (true);
			gamePlayScript.flyButton.SetActive (true);
			gamePlayScript.jumpButton.SetActive (true);
			gamePlayScript.hitButton.SetActive (true);
			gamePlayScript.run.SetActive (true);
			gamePlayScript.joyStick.SetActive (true);
			gamePlayScript.levelCamera.SetActive (false);
			// The help point is switched on here, after the fly tutorial, and becomes the target
			// for both guides.
			gamePlayScript.helpCollider [GameConstants.levelNo - 1].SetActive (true);
			gamePlayScript.playerIntelligentDistanceCalculator.targetDestination = gamePlayScript.helpCollider [GameConstants.levelNo - 1].transform;
			gamePlayScript.vehicleIntelligentDistanceCalculator.targetDestination = gamePlayScript.helpCollider [GameConstants.levelNo - 1].transform;
			// With its Animation disabled, the button's scale is pinned at 0.82 rather than left
			// where the animation stopped.
			gamePlayScript.hitButton.GetComponent<Animation> ().enabled = false;
			gamePlayScript.hitButton.GetComponent<RectTransform> ().localScale = new Vector3 (0.82f, 0.82f, 0.82f);
			other.gameObject.GetComponent<bl_MiniMapItem>().DestroyItem (true);
			gamePlayScript.forceTutorial.SetActive (false);
			Destroy (other.gameObject);

		}

		//If superHero collides with specific tag which represents FireWaterTag then fireWater_Particle GameObject will be instantiated and the object is untagged, it is used when terrorist throws a bottle on SuperHero.
		if (other.gameObject.tag == "fireWater" ) 
		{
			// This check ignores isGameOver. Retagging the bottle to Untagged means later contacts
			// with it spawn no more particles, and each particle object is removed after 10
			// seconds.
			GameObject fireWater_ParticleObject = Instantiate (fireWater_Particle, other.transform.position, Quaternion.identity);
			other.gameObject.tag = "Untagged";
			Destroy (fireWater_ParticleObject, 10);
		}
	}


	//It is used if SuperHero collides with help object then civilian will attach with superHero
	public void Help()
	{

		//Add camera fade
		iTween.CameraFadeAdd();
		//Camera fade out
		iTween.CameraFadeTo(1, 1);
		//It plays CarToRobot Sound if superHero collides with helpObject
		soundManager_Script.PlayAudioClip("carToRobot");
		//It removes the minimap item of the helpCollider gameObject
		gamePlayScript.helpCollider [GameConstants.levelNo - 1].GetComponent<bl_MiniMapItem>().DestroyItem (true);
		//Set checkGetInVehicleButton to true.
		gamePlayScript.checkGetInVehicleButton = true;
		
		// The civilian swap waits one second, matching the one-second fade to black, so the swap
		// happens while the screen is dark.
		StartCoroutine (HelpDelay());
	}

		/// <summary>
		/// Civilian arrays use levelNo - 1 while the carry points use carNo - 1, both counted from
		/// 1. Position and rotation are set before SetParent, which keeps the world pose by
		/// default, so the civilian sits at postion and then follows childPostion.
		/// </summary>
		IEnumerator HelpDelay()
		{	
		//1 seond delay
		yield return new WaitForSeconds(1.0f);
		//Camera fade in
		iTween.CameraFadeTo(0, 0.3f);
		//civilian of the current level will be disabled
		gamePlayScript.civilian [GameConstants.levelNo - 1].SetActive (false);
		//It sets the position of the attached civilian of the current level to the position of the current vehicle.
		gamePlayScript.AttachCivilian [GameConstants.levelNo - 1].transform.position = gamePlayScript.postion [GameConstants.carNo - 1].transform.position;
		//It sets the rotation of the attached civilian of the current level to the rotation of the current vehicle.
		gamePlayScript.AttachCivilian [GameConstants.levelNo - 1].transform.rotation = gamePlayScript.postion [GameConstants.carNo - 1].transform.rotation;
		//It parents the attached civilian of the current level to the current vehicle.
		gamePlayScript.AttachCivilian [GameConstants.levelNo - 1].transform.SetParent (gamePlayScript.childPostion [GameConstants.carNo - 1].transform);
		//It enables the attached civilian of the current level.
		gamePlayScript.AttachCivilian [GameConstants.levelNo - 1].SetActive (true);
		//It enable the targetdestination object
		gamePlayScript.finishCollider [GameConstants.levelNo - 1].SetActive (true);

	}


	//It is used if SuperHero collides with finish object then civilian will detach with superHero at desired Position
	public void Finish()
	{
		//Add camera fade
		iTween.CameraFadeAdd ();
		//Camera Fade-Out
		iTween.CameraFadeTo (1, 1);
		//It removes the minimap item of the current level destination object
		gamePlayScript.finishCollider [GameConstants.levelNo - 1].GetComponent<bl_MiniMapItem> ().DestroyItem (true);

		// As in Help, the one-second wait lets the fade to black finish before the civilian is
		// hidden and the level completes.
		StartCoroutine (Finishdelay () );
	}

	IEnumerator Finishdelay()
	{	
		//1 seond delay
		yield return new WaitForSeconds(1.0f);

		//Camera Fade-In
		iTween.CameraFadeTo(0, 0.3f);

		//It disables the cilivian which is attached with superHero
		gamePlayScript.AttachCivilian [GameConstants.levelNo - 1].SetActive (false);
		//Level will be complete
		StartCoroutine (gamePlayScript.CallLevelComplete (2));



	}


	//If SuperHero collides with enemy then attack function is performed by specific terrorin . whenever doDaage function is called a healthPoint is redeuce by 5 , whenever Current HealthPoin of SuperHero is zero it means he death then Death() function is called.
	public void DoDamage()
	{
		// Hits that arrive after death play no sound and deal no damage.
		if (!GameConstants.isGameOver) 
		{
			soundManager_Script.PlayAudioClip ("stickManPunchSound");
			GameObject blood = Instantiate (explosion, bloodPosition.position, Quaternion.identity);
			Destroy (blood, 0.5f);
			// Each hit removes 5 health; starting from 100, the twentieth hit leaves 0.
			transform.GetComponent<CharacterHealth> ().Damage (5, transform.position, new Vector3 (0, 0, 10));
			// Death runs only when health reads exactly 0 right after this hit.
			if (transform.GetComponent<CharacterHealth> ().CurrentHealth == 0) {
				Death ();
			}
		}
	}

	//It marks the game as over and shows the level failed screen after a delay
	void Death()
	{
		// Set at once so pickups, tutorials and further hits are ignored during the 7-second wait
		// before the failed screen.
		GameConstants.isGameOver = true;

		StartCoroutine (DeathDelay());
	}

	IEnumerator DeathDelay()
	{	
		yield return new WaitForSeconds (7);

		gameOverScript.LevelFailed ();

	}


}
