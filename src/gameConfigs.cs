using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	public static bool ForMobile = true;

	public static string MENU_page = "MENU";
	public static string LEVELFAIL_page = "LEVELFAIL";

	void Awake () {
		mee = this;
	}

	public void runActions(string page){ CallJava("runActions", page); }
	public void shareWhatsapp(string text){ CallJava("shareWhatsapp", text); }
	public void shareTwitter(string text){ CallJava("shareTwitter", text); }
	public void shareFBMessenger(string text){ CallJava("shareFBMessenger", text); }

	// Hands the call on to the static method of the same name on the game's Android side.
	public static void CallJava(string method, params object[] args){
		new AndroidJavaClass("com.example.passmsg.MainActivity").CallStatic(method, args);
	}
}
