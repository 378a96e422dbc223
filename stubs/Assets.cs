//Stand-ins for the store assets the scripts call: iTween's camera fade (nothing is drawn: it keeps the fade's amount),
//the minimap's item and the third person controller's CharacterHealth.
using UnityEngine;

public class iTween {
	public static float cameraFade;
	public static void CameraFadeAdd () { }
	public static void CameraFadeTo (float amount, float time) { cameraFade = amount; }
}

public class bl_MiniMapItem : MonoBehaviour {
	//It removes the item from the minimap
	public void DestroyItem (bool destroy) { Destroy (this); }
}

namespace Opsive.ThirdPersonController {
	public class CharacterHealth : MonoBehaviour {
		public float CurrentHealth = 100;
		public void Damage (float amount, Vector3 position, Vector3 force) { CurrentHealth = System.Math.Max (CurrentHealth - amount, 0); }
	}
}
