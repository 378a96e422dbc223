using System.Collections;
using UnityEngine;

//It holds the level's objects that SuperHero reads, and shows the move tutorial and the level complete screen.
public class GamePlayScript : MonoBehaviour {
	public IntelligentDistanceCalculator playerIntelligentDistanceCalculator, vehicleIntelligentDistanceCalculator;
	public GameObject[] helpCollider, finishCollider, civilian, AttachCivilian, postion, childPostion;
	public GameObject objective_UI, flyButton, jumpButton, hitButton, run, joyStick, levelCamera, forceTutorial;
	public GameObject moveTutorial, levelComplete;
	public bool checkGetInVehicleButton;

	//It shows the joystick (move screen) tutorial
	public void moveScreenTutorial () {
		moveTutorial.SetActive (true);
	}

	//It ends the level and shows the level complete screen after the delay
	public IEnumerator CallLevelComplete (float delay) {
		yield return new WaitForSeconds (delay);
		GameConstants.isGameOver = true;
		levelComplete.SetActive (true);
	}
}
