/*
 * Each fact builds a fresh level through the field initializer, because xUnit makes a new instance
 * per test and LoadLevel clears the scene and queue. A fact sends SuperHero collisions or hits,
 * then advances the clock just short of a delay and just past it. For example, 0.9 s and then 0.2
 * s bracket a one-second step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Opsive.ThirdPersonController;
using Xunit;

//One class, as GameConstants and the clock are shared.
public class JobTests {
	SuperHero hero = Program.LoadLevel ();
	GamePlayScript game => hero.gamePlayScript;

	/// <summary>
	/// This does not move the clock, so only effects that happen at once are visible until
	/// Time.Advance runs.
	/// </summary>
	void Collide (GameObject other) {
		hero.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
	}

	/// <summary>
	/// Both calculators must point at the same Transform instance, not just an equal position.
	/// </summary>
	void Guides (GameObject target) {
		Assert.Same (target.transform, game.playerIntelligentDistanceCalculator.targetDestination);
		Assert.Same (target.transform, game.vehicleIntelligentDistanceCalculator.targetDestination);
	}

	[Fact]
	public void SplashLoadsMainMenuAfterNineSeconds () {
		// This load throws away the level the field initializer built.
		SceneManager.LoadScene ("SplashScreen");
		new GameObject ("Splash").AddComponent<SplashSceen> ().gameObject.SendMessage ("Start");
		Time.Advance (8.9f);
		Assert.Equal ("SplashScreen", SceneManager.GetActiveScene ().name);
		Time.Advance (0.2f);
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void FlyButtonTutorialShowsControlsAndGuidesToHelp () {
		Collide (Program.Trigger ("flyButtonTutorial"));
		// Advancing by zero runs actions due now, such as a Destroy with no delay. Until then,
		// Find still sees the trigger.
		Time.Advance (0);
		Assert.All (new [] { game.objective_UI, game.flyButton, game.jumpButton, game.hitButton, game.run, game.joyStick, game.helpCollider [0] },
			shown => Assert.True (shown.activeSelf));
		Assert.False (game.levelCamera.activeSelf || game.forceTutorial.activeSelf);
		Guides (game.helpCollider [0]);
		Assert.False (game.hitButton.GetComponent<Animation> ().enabled);
		Assert.Equal (0.82f, game.hitButton.GetComponent<RectTransform> ().localScale.y);
		Assert.Null (GameObject.Find ("flyButtonTutorial"));
	}

	[Fact]
	public void JoystickTutorialShowsMoveTutorial () {
		Collide (Program.Trigger ("joyStick"));
		Time.Advance (0);
		Assert.True (game.moveTutorial.activeSelf);
		Assert.Null (GameObject.Find ("joyStick"));
	}

	[Fact]
	public void HelpPutsCivilianInTheCarAfterOneSecond () {
		GameObject carried = game.AttachCivilian [0];
		Collide (game.helpCollider [0]);
		Assert.Equal ("carToRobot", hero.soundManager_Script.GetComponent<AudioSource> ().clip.name);
		Assert.True (game.checkGetInVehicleButton);
		Guides (game.finishCollider [0]);
		// 0.9 s leaves the civilian shown, and 1.1 s total hides it.
		Time.Advance (0.9f);
		Assert.True (game.civilian [0].activeSelf);
		Time.Advance (0.2f);
		Assert.False (game.civilian [0].activeSelf);
		Assert.True (carried.activeSelf && game.finishCollider [0].activeSelf);
		// Vector3 is a struct, so Assert.Equal compares the three coordinates.
		Assert.Equal (game.postion [0].transform.position, carried.transform.position);
		Assert.Same (game.childPostion [0].transform, carried.transform.parent);
	}

	[Fact]
	public void FinishDropsCivilianThenCompletesLevel () {
		Collide (game.helpCollider [0]);
		// The 1.1 s lets the help step finish before the finish collision.
		Time.Advance (1.1f);
		Collide (game.finishCollider [0]);
		Time.Advance (0.9f);
		Assert.True (game.AttachCivilian [0].activeSelf);
		Time.Advance (0.2f);
		Assert.False (game.AttachCivilian [0].activeSelf);
		// 0.9 + 0.2 + 1.7 puts the clock 2.8 s past the finish collision, and the next 0.2 s takes
		// it to 3.0 s.
		Time.Advance (1.7f);
		Assert.False (game.levelComplete.activeSelf || GameConstants.isGameOver);
		Time.Advance (0.2f);
		Assert.True (game.levelComplete.activeSelf && GameConstants.isGameOver);
	}

	[Fact]
	public void FireBottleBurnsOnceForTenSecondsEvenWhenGameOver () {
		// Setting game over first shows that the bottle still burns after the game ends.
		GameConstants.isGameOver = true;
		GameObject bottle = Program.Make ("bottle", true, "fireWater");
		// The non-zero position shows the fire is placed where the bottle is.
		bottle.transform.position = new Vector3 (4, 5, 6);
		Collide (bottle);
		Assert.Equal (bottle.transform.position, GameObject.Find ("fire(Clone)").transform.position);
		Assert.Equal ("Untagged", bottle.tag);
		Time.Advance (9.9f);
		Assert.NotNull (GameObject.Find ("fire(Clone)"));
		Time.Advance (0.2f);
		// The bottle's tag is now Untagged, and the test expects no new fire from a second touch.
		Collide (bottle);
		Assert.Null (GameObject.Find ("fire(Clone)"));
	}

	[Fact]
	public void TwentiethHitEndsGameAndFailsLevelSevenSecondsLater () {
		for (int hit = 0; hit < 19; hit++)
			hero.DoDamage ();
		Assert.False (GameConstants.isGameOver);
		hero.DoDamage ();
		Assert.True (GameConstants.isGameOver);
		// CharacterHealth.Damage clamps at 0 with Math.Max, so extra damage cannot push health
		// below zero.
		Assert.Equal (0, hero.GetComponent<CharacterHealth> ().CurrentHealth);
		Time.Advance (6.9f);
		Assert.False (hero.gameOverScript.levelFailed.activeSelf);
		Time.Advance (0.2f);
		Assert.True (hero.gameOverScript.levelFailed.activeSelf);
		// Once the game is over, a help collision and a hit are expected to do nothing.
		Collide (game.helpCollider [0]);
		hero.DoDamage ();
		Assert.False (game.checkGetInVehicleButton);
		Assert.Null (GameObject.Find ("blood(Clone)"));
	}
}
