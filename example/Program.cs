// The engine's part: builds the objects that a scene file would hold and plays them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		// Loading first clears every object left from an earlier call, so repeated runs in one
		// process start empty.
		Application.LoadLevel(args[0]);
		// Everything after "menu" is queued as button captions; any other scene name needs a score
		// and a best score as args[1] and args[2].
		if (args[0] == "menu") MenuScene(new Queue<string>(args.Skip(1)));
		else GameOverScene(int.Parse(args[1]), int.Parse(args[2]));
	}

	static void MenuScene(Queue<string> args) {
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		new GameObject("GSConfig").AddComponent<GSConfig>();
		new GameObject("Menu").AddComponent<Menu>();
		new GameObject("Menu1").AddComponent<Menu1>();
		// At 0.02 s a frame this is 5 frames, enough for Start and the first Updates before
		// sign-in is faked.
		Engine.Run(.1f);
		// The null-conditional call does nothing when no component has subscribed.
		GPGManager.authenticationSucceededEvent?.Invoke("player");
		// Each caption is pressed for one 0.02 s frame; once Single Player sets the flag, the
		// captions left over become collider names.
		while (args.Count > 0 && !Menu.IsSinglePlayer) {
			GUI.pressed = args.Dequeue();
			Engine.Run(.02f);
		}
		if (Menu.IsSinglePlayer) GameScene(args);
	}

	public static void GameScene(IEnumerable<string> colliders) {
		var ball = new GameObject("EnemyBall");
		ball.AddComponent<EnemyBallController>().Is_Turn = true;
		var body = ball.AddComponent<Rigidbody>();
		body.isKinematic = true;
		// One second is 50 frames, letting the ball's Start and Updates run before any collision.
		Engine.Run(1);
		foreach (var name in colliders) {
			// Each name gets a fresh object with a Collider, sent to every component on the ball
			// as OnTriggerEnter.
			ball.SendMessage("OnTriggerEnter", new GameObject(name).AddComponent<Collider>());
			Console.WriteLine($"{name}: kinematic {body.isKinematic}, alive {(bool)ball}, at {ball.transform.position}");
		}
	}

	static void GameOverScene(int score, int best) {
		// Both values must be stored before the components below are added, since Awake runs
		// inside AddComponent.
		PlayerCollision.Score = score;
		PlayerPrefs.SetInt("BestScore", best);
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		new GameObject("GUI_Menu").AddComponent<GUI_Menu>();
		var sounds = new GameObject("AllSounds").AddComponent<AllSounds>();
		// Blank placeholders: a name and a length each.
		sounds.OtherSounds = Enumerable.Range(0, 6).Select(i => new AudioClip { name = "clip" + i, length = .5f }).ToArray();
		sounds.BGSounds = new[] { new AudioClip { name = "music", length = 30 } };
		new GameObject("SoundManager").AddComponent<SoundManager>().gameObject.AddComponent<AudioSource>();
		new GameObject("BGSoundManager").AddComponent<BGSoundManager>().gameObject.AddComponent<AudioSource>();
		var over = new GameObject("GameOver").AddComponent<GameOver>();
		// Public fields declared on GameOver get a fresh object: GameObject fields an active one,
		// all others a TextMesh on an inactive one, so "shown" reports what GameOver activated.
		foreach (var field in typeof(GameOver).GetFields().Where(f => f.DeclaringType == typeof(GameOver))) {
			var o = new GameObject(field.Name);
			o.SetActive(field.FieldType == typeof(GameObject));
			field.SetValue(over, o.activeSelf ? o : o.AddComponent<TextMesh>());
		}
		// Three seconds is 150 frames.
		Engine.Run(3);
		Console.WriteLine($"Score {over.Score.text} shown {over.Score.gameObject.activeSelf}, BestScore {over.BestScore.text} shown {over.BestScore.gameObject.activeSelf}, PlayBt at {over.PlayBt.transform.position}");
	}
}
