/*
 * Draws a Single Player button; clicking it sets static IsSinglePlayer and loads the game level.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public static bool IsSinglePlayer;

	void OnGUI(){

		if(GUI.Button (new Rect(400,200,200,100), "Single Player")==true)
		{
			IsSinglePlayer = true;
			Application.LoadLevel("game");
		}
	}
}
