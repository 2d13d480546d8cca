/*
 * Awake publishes myScript and reads BestScore from PlayerPrefs, which gives 0 for a missing key.
 */
using UnityEngine;

public class GUI_Menu : MonoBehaviour {

	public static GUI_Menu myScript;
	public int BestScore;

	void Awake () {
		myScript = this;
		BestScore = PlayerPrefs.GetInt("BestScore");
	}
}
