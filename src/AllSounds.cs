/*
 * Keeps the scene's clip arrays and, in Awake, publishes this component as the static Instance.
 */
using UnityEngine;

public class AllSounds : MonoBehaviour {

	public static AllSounds Instance;

	// Filled by the scene.
	public AudioClip[] OtherSounds;
	public AudioClip[] BGSounds;

	void Awake () {
		Instance = this;
	}
}
