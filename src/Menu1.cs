/*
 * Shows the menu screen: Start runs the MENU_page actions and OnGUI draws fixed-pixel buttons that
 * load the store scene, send share messages through gameConfigs.mee, call a static Android Java
 * method for a promo-code prompt, or call GameConfigs2015.shareNew.
 */
using UnityEngine;

public class Menu1 : MonoBehaviour {

	public GUIStyle username_style;
	
	// Use this for initialization
	void Start () {
		
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.MENU_page);
		}
		
		print("this");
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only on the event where
	/// the click completes, so each action runs once per click.
	/// </summary>
	void OnGUI(){
		
		
		

		if(GUI.Button (new Rect(400,470,200,100), "Go Store")==true)
		{
			Application.LoadLevel("store");
		}


		if(GUI.Button (new Rect(200,600,200,100), "Whatsapp")==true)
		{
			gameConfigs.mee.shareWhatsapp("I am Playing this game http://game-share.example/pixelboy/wa/");
		}

		
		if(GUI.Button (new Rect(10,600,150,100), "Twitter")==true)
		{
			gameConfigs.mee.shareTwitter("I am Playing this game http://game-share.example/pixelboy/tw/");
		}


		if(GUI.Button (new Rect(10,700,150,100), "FB Messenger")==true)
		{
			gameConfigs.mee.shareFBMessenger("I am Playing this game http://game-share.example/pixelboy/fm/");
		}


		if(GUI.Button (new Rect(100,470,200,100), "PromoCode")==true)
		{

			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");

			jc.CallStatic("showPromoCode", "Enter Promo code to Unlock All Levels..", "2015");

			Debug.Log("App showPromo clicked.");



		}



		
		
		if(GUI.Button (new Rect(100,200,200,100), "FB Share")==true)
		{

			GameConfigs2015.shareNew();
			
		}
		
		
	}
	
	
	
	

}
