/*
 * Holds the leaderboard and achievement IDs for Google Play Games services, initialises the
 * service in Start on mobile builds and records a successful sign-in in a static flag.
 * checkAchievments reads GUI_Menu.myScript.BestScore and unlocks achievements by threshold, and
 * GameOver calls it after each game.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {


	//leaderboard id's
	public static string LB_1 = "YOUR_LEADERBOARD_ID_1";


	//achievment id's
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";

	public static bool isSignG = false;

	void Start () {

		if (gameConfigs.ForMobile) {
			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID",true,true,true);	
			Debug.Log ("kk PlayGame Services init...");

			// Subscribing here and unsubscribing in OnDisable under the same ForMobile check keeps
			// the handler added and removed in pairs.
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		}


	}
	
	void Update () {

	}

	void OnDisable(){
		if (gameConfigs.ForMobile) {
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}

	void authenticationSucceededEvent( string param )
	{	
		Debug.Log( "kk authenticationSucceededEvent: " + param );
		// Once set, isSignG stays true, since nothing in this class sets it back to false.
		isSignG = true;

	}

	/// <summary>
	/// Each achievement unlocks once the best score reaches its threshold. For example, a best
	/// score of 21 unlocks those of 5 and 20.
	/// </summary>
	public static void checkAchievments(){

		if(gameConfigs.ForMobile)
		{
			if(GUI_Menu.myScript.BestScore >= 5)
			{
				PlayGameServices.unlockAchievement(ACH_1, true); 
			}

			if(GUI_Menu.myScript.BestScore >= 20)
			{
				PlayGameServices.unlockAchievement(ACH_2, true); 
			}

			if(GUI_Menu.myScript.BestScore >= 30)
			{
				PlayGameServices.unlockAchievement(ACH_3, true); 
			}

			if(GUI_Menu.myScript.BestScore >= 50)
			{
				PlayGameServices.unlockAchievement(ACH_4, true); 
			}
		}


	}
}
