/*
 * Awake publishes Instance; PlayAudioClip swaps the clip on this object's AudioSource and restarts
 * playback.
 */
using UnityEngine;

public class BGSoundManager : MonoBehaviour {

	public static BGSoundManager Instance;

	void Awake () {
		Instance = this;
	}

	public void PlayAudioClip(AudioClip clip){
		AudioSource source = GetComponent<AudioSource>();
		source.clip = clip;
		source.Play();
	}
}
