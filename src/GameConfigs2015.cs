/// <summary>
/// shareNew only forwards the method name shareNew to gameConfigs.CallJava.
/// </summary>
public class GameConfigs2015 {

	public static void shareNew(){
		gameConfigs.CallJava("shareNew");
	}
}
