using UnityEngine;

//It guides the player or the vehicle to its target destination.
public class IntelligentDistanceCalculator : MonoBehaviour {
	public Transform targetDestination;
}
