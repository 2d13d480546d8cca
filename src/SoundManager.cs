/*
 * Awake publishes Instance; PlayAudioClip plays one-shot on this object's AudioSource, so clips
 * may overlap.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;

	void Awake () {
		Instance = this;
	}

	public void PlayAudioClip(AudioClip clip){
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
