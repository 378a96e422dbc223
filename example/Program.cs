/*
 * It runs the splash scene and then level 1 twice with no engine, printing what changes. After the
 * splash it moves the clock 9 seconds. The first level pass sends SuperHero each trigger in turn,
 * then the bottle twice, then the finish. The second pass hits the hero 20 times and waits out the
 * failure delay. LoadLevel wires GamePlayScript, GameOverScript and SoundManagerScript into
 * SuperHero before Start. Delayed work runs only inside Time.Advance, and each LoadScene empties
 * the scene list and the timed queue.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Opsive.ThirdPersonController;

//It plays the engine's part: it loads the splash scene and level 1 as their scenes would, sends Start and
//OnCollisionEnter, and runs the clock.
public class Program {
	/// <summary>
	/// The GameObject constructor adds the object to the scene list, so GameObject.Find can see it
	/// until the next LoadScene.
	/// </summary>
	public static GameObject Make (string name, bool active = true, string tag = "Untagged") {
		GameObject made = new GameObject (name) { tag = tag };
		made.SetActive (active);
		return made;
	}

	//It makes a trigger with a minimap item
	public static GameObject Trigger (string tag, bool active = true) {
		// The name and tag are the same, so SuperHero can match the trigger by tag and the tests
		// can look it up by name.
		GameObject trigger = Make (tag, active, tag);
		trigger.AddComponent<bl_MiniMapItem> ();
		return trigger;
	}

	//It lays out level 1 with car 1
	public static SuperHero LoadLevel () {
		// This goes first because LoadScene clears the scene list and the timed queue, which would
		// drop anything built before it.
		SceneManager.LoadScene ("Level1");
		// GameConstants is static and outlives scene loads, so a level loaded after a game over
		// would otherwise start already over.
		GameConstants.isGameOver = false;
		GamePlayScript game = Make ("GamePlay").AddComponent<GamePlayScript> ();
		game.playerIntelligentDistanceCalculator = Make ("playerGuide").AddComponent<IntelligentDistanceCalculator> ();
		game.vehicleIntelligentDistanceCalculator = Make ("vehicleGuide").AddComponent<IntelligentDistanceCalculator> ();
		game.helpCollider = new [] { Trigger ("help", false) };
		game.finishCollider = new [] { Trigger ("finish", false) };
		game.civilian = new [] { Make ("civilian") };
		game.AttachCivilian = new [] { Make ("AttachCivilian", false) };
		game.postion = new [] { Make ("carSeat") };
		// This non-zero seat position lets the tests tell a moved civilian from one left at the
		// default zero.
		game.postion [0].transform.position = new Vector3 (1, 2, 3);
		game.childPostion = new [] { Make ("car") };
		game.objective_UI = Make ("objective_UI", false);
		game.flyButton = Make ("flyButton", false);
		game.jumpButton = Make ("jumpButton", false);
		game.hitButton = Make ("hitButton", false);
		game.hitButton.AddComponent<Animation> ();
		// GetComponent<RectTransform> filters by type, so it returns this one and not the plain
		// Transform the constructor added first.
		game.hitButton.AddComponent<RectTransform> ();
		game.run = Make ("run", false);
		game.joyStick = Make ("joyStickButton", false);
		game.moveTutorial = Make ("moveTutorial", false);
		game.levelCamera = Make ("levelCamera");
		game.forceTutorial = Make ("forceTutorial");
		game.levelComplete = Make ("levelComplete", false);
		GameOverScript gameOver = Make ("GameOver").AddComponent<GameOverScript> ();
		gameOver.levelFailed = Make ("levelFailed", false);
		SoundManagerScript sound = Make ("SoundManager").AddComponent<SoundManagerScript> ();
		sound.gameObject.AddComponent<AudioSource> ();
		// PlayAudioClip looks clips up by name with Array.Find, and a name that matches nothing
		// leaves the source's clip null.
		sound.audioClips = new [] { new AudioClip { name = "carToRobot" }, new AudioClip { name = "stickManPunchSound" } };
		GameObject heroObject = Make ("SuperHero");
		heroObject.AddComponent<CharacterHealth> ();
		SuperHero hero = heroObject.AddComponent<SuperHero> ();
		hero.gamePlayScript = game;
		hero.gameOverScript = gameOver;
		hero.soundManager_Script = sound;
		hero.bloodPosition = Make ("bloodPosition").transform;
		hero.fireWater_Particle = Make ("fire");
		hero.explosion = Make ("blood");
		// Start is sent only after every field is set; SendMessage skips any MonoBehaviour that
		// has no Start, such as CharacterHealth.
		heroObject.SendMessage ("Start");
		return hero;
	}

	//It collides SuperHero with the object, runs the clock on and prints the level's state
	static void Collide (SuperHero hero, GameObject other, float seconds) {
		hero.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
		// Advance runs, in time order, every queued action due by the new time, including Destroy
		// calls queued with no delay.
		Time.Advance (seconds);
		GamePlayScript game = hero.gamePlayScript;
		// A calculator with no target prints as empty through the ?. chain; Instantiate names
		// copies with "(Clone)", so a copied fire object shows as "fire(Clone)".
		Console.WriteLine ($"{other.name}, {seconds} s on: guides to {game.playerIntelligentDistanceCalculator.targetDestination?.gameObject.name}"
			+ $"/{game.vehicleIntelligentDistanceCalculator.targetDestination?.gameObject.name}, civilian shown {game.civilian [0].activeSelf}"
			+ $", carried shown {game.AttachCivilian [0].activeSelf}, sound {hero.soundManager_Script.GetComponent<AudioSource> ().clip?.name}"
			+ $", fire {GameObject.Find ("fire(Clone)") != null}, level complete {game.levelComplete.activeSelf}");
	}

	static void Main () {
		SceneManager.LoadScene ("SplashScreen");
		// The Splash object is made after LoadScene, so the clear does not remove it.
		Make ("Splash").AddComponent<SplashSceen> ().gameObject.SendMessage ("Start");
		Console.WriteLine ("Scene: " + SceneManager.GetActiveScene ().name);
		Time.Advance (9);
		Console.WriteLine ("9 s on, scene: " + SceneManager.GetActiveScene ().name);

		SuperHero hero = LoadLevel ();
		Collide (hero, Trigger ("flyButtonTutorial"), 1);
		Collide (hero, Trigger ("joyStick"), 1);
		Console.WriteLine ("Move tutorial shown: " + hero.gamePlayScript.moveTutorial.activeSelf);
		Collide (hero, hero.gamePlayScript.helpCollider [0], 1);
		GameObject bottle = Make ("bottle", true, "fireWater");
		Collide (hero, bottle, 1);
		// The same bottle is hit again; after the 11 seconds total, the fire check shows whether
		// the first fire has gone and whether a second was made.
		Collide (hero, bottle, 10);
		Collide (hero, hero.gamePlayScript.finishCollider [0], 3);

		// This reload discards the first level's objects and any routines still waiting.
		hero = LoadLevel ();
		for (int hit = 0; hit < 20; hit++)
			hero.DoDamage ();
		Console.WriteLine ($"20 hits: health {hero.GetComponent<CharacterHealth> ().CurrentHealth}, game over {GameConstants.isGameOver}");
		Time.Advance (7);
		Console.WriteLine ("7 s on, level failed shown: " + hero.gameOverScript.levelFailed.activeSelf);
	}
}
