using UnityEngine;

public partial class SuperHero {
	//It is the fire particle that a bottle makes, and the blood particle that a hit makes
	public GameObject fireWater_Particle, explosion;
}
