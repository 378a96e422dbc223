using UnityEngine;

//It plays the game's sounds on its AudioSource.
public class SoundManagerScript : MonoBehaviour {
	public AudioClip[] audioClips;

	//It plays the clip of that name
	public void PlayAudioClip (string clipName) {
		AudioSource source = GetComponent<AudioSource> ();
		source.clip = System.Array.Find (audioClips, clip => clip.name == clipName);
		source.Play ();
	}
}
