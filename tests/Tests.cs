/*
 * Each test runs Program.Main or a scene with chosen arguments and asserts on the console text it
 * captures. Tests run one at a time because they share static flags, PlayerPrefs and Console.Out.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests {
	/// <summary>
	/// Prefix of the lines logged by AndroidJavaClass.CallStatic, which prints
	/// className.method(args).
	/// </summary>
	const string Java = "com.example.passmsg.MainActivity.";

	static string Run(Action play) {
		var output = new StringWriter();
		// Output stays redirected afterward; the next Run simply replaces the writer.
		Console.SetOut(output);
		play();
		return output.ToString();
	}

	static string Run(params string[] args) => Run(() => Program.Main(args));

	[Fact]
	public void MenuButtons() {
		// Static flags survive between tests, so each test resets the ones it depends on.
		Menu.IsSinglePlayer = false;
		// One caption per frame; "Go Store" is pressed last, so "LoadLevel store" must be the
		// final line.
		var o = Run("menu", "Whatsapp", "Twitter", "FB Messenger", "PromoCode", "FB Share", "Go Store");
		foreach (var (method, path) in new[] { ("shareWhatsapp", "wa"), ("shareTwitter", "tw"), ("shareFBMessenger", "fm") })
			Assert.Contains($"{Java}{method}(I am Playing this game http://game-share.example/pixelboy/{path}/)", o);
		Assert.Contains(Java + "showPromoCode(Enter Promo code to Unlock All Levels.., 2015)", o);
		Assert.Contains(Java + "shareNew()", o);
		Assert.EndsWith("LoadLevel store\n", o);
	}

	[Fact]
	public void MenuStartAndPlayGames() {
		GSConfig.isSignG = false;
		var o = Run("menu");
		Assert.Contains(Java + "runActions(MENU)", o);
		Assert.Contains("PlayGameServices.init", o);
		Assert.True(GSConfig.isSignG);
		// LoadLevel sends OnDisable to every component, which must leave the sign-in event with no
		// subscribers.
		Application.LoadLevel("store");
		Assert.Null(GPGManager.authenticationSucceededEvent);

		GSConfig.isSignG = false;
		gameConfigs.ForMobile = false;
		// The finally block restores ForMobile even when the run throws, so later tests see the
		// default.
		try { o = Run("menu"); } finally { gameConfigs.ForMobile = true; }
		Assert.DoesNotContain("PlayGameServices", o);
		Assert.False(GSConfig.isSignG);
	}

	[Fact]
	public void SinglePlayer() {
		Menu.IsSinglePlayer = false;
		// After "Single Player" the remaining captions are handed to GameScene as collider names.
		var o = Run("menu", "Single Player", "Ball_Fall", "Stripe1", "Collider_Left");
		Assert.Contains("Ball_Fall: kinematic False, alive True, at (0.00, 0.00, 3.00)", o);
		Assert.Contains("Stripe1: kinematic True, alive True", o);
		Assert.Contains("Collider_Left: kinematic True, alive False", o);
	}

	[Fact]
	public void OutsideSinglePlayer() {
		Menu.IsSinglePlayer = false;
		// Without the single-player flag the ball stays kinematic and unmoved at the origin.
		var o = Run(() => Program.GameScene(new[] { "Ball_Fall" }));
		Assert.Contains("Ball_Fall: kinematic True, alive True, at (0.00, 0.00, 0.00)", o);
	}

	[Fact]
	public void GameOverScene() {
		// Score 7 and best 21 must appear as text, and the best goes to the leaderboard.
		var o = Run("gameover", "7", "21");
		Assert.Contains("Score 7 shown True, BestScore 21 shown True, PlayBt at (-0.70, -0.40, 0.00)", o);
		Assert.Contains(Java + "runActions(LEVELFAIL)", o);
		Assert.Contains("PlayGameServices.submitScore YOUR_LEADERBOARD_ID_1 21", o);
		Assert.Contains("PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_2", o);
		Assert.DoesNotContain("ID_3", o);
		// (?s) lets "." cross lines, fixing the order: a one-shot clip, then the LEVELFAIL action,
		// then the music.
		Assert.Matches("(?s)plays clip4.*LEVELFAIL.*plays music", o);
	}
}
