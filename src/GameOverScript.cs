using UnityEngine;

//It shows the level failed screen.
public class GameOverScript : MonoBehaviour {
	public GameObject levelFailed;

	public void LevelFailed () {
		levelFailed.SetActive (true);
	}
}
