using UnityEngine;

public class PlayerCollision : MonoBehaviour {

	// Set by play that isn't in these scripts.
	public static int Score;
}
