// Stand-in for the Play Games plugin: calls are logged; only the host raises the sign-in event.
using System;
using UnityEngine;

public static class PlayGameServices {
	public static void init(string appId, params bool[] options) => Debug.Log("PlayGameServices.init " + appId);
	public static void unlockAchievement(string achievementId, bool showToast) => Debug.Log("PlayGameServices.unlockAchievement " + achievementId);
	public static void submitScore(string leaderboardId, long score) => Debug.Log("PlayGameServices.submitScore " + leaderboardId + " " + score);
}

public static class GPGManager {
	public static Action<string> authenticationSucceededEvent;
}
