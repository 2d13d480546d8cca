// Stand-in for the Unity engine: only the members called here; the host drives Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		bool dead;
		public static implicit operator bool(Object o) => o != null && !o.dead;
		/// <summary>
		/// Destruction is immediate here, while Unity defers it to the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.dead = true;
			if (o is GameObject g) g.comps.ForEach(c => c.dead = true);
		}
	}

	public class GameObject : Object {
		internal List<Component> comps = new();
		public Transform transform;
		public bool activeSelf = true;
		public GameObject(string name) {
			this.name = name;
			Engine.all.Add(this);
			transform = AddComponent<Transform>();
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this, name = name };
			comps.Add(c);
			Engine.Send(c, "Awake", null);
			return c;
		}
		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only a flag: inactive objects still get Update and OnGUI here, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public void SendMessage(string method, object arg) => comps.ForEach(c => Engine.Send(c, method, arg));
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void Invoke(string method, float seconds) => Engine.After(this, seconds, () => Engine.Send(this, method, null));
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.After(this, ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
		}
		public static void print(object message) => Debug.Log(message);
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Engine {
		internal static List<GameObject> all = new();
		static List<(float due, MonoBehaviour owner, Action action)> timers = new();
		static int frame;

		internal static void After(MonoBehaviour owner, float seconds, Action action) => timers.Add((Time.time + seconds, owner, action));

		internal static void Send(Object target, string method, object arg) {
			var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(target, m.GetParameters().Length > 0 ? new[] { arg } : null);
		}

		public static void Run(float seconds) {
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) {
				Time.time = ++frame * Time.deltaTime;
				var live = all.SelectMany(g => g.comps).OfType<MonoBehaviour>().ToList();
				foreach (var b in live) if (b && !b.started) { b.started = true; Send(b, "Start", null); }
				foreach (var b in live) if (b) Send(b, "Update", null);
				foreach (var t in timers.ToList())
					if (t.due <= Time.time + 1e-4f) { timers.Remove(t); if (t.owner) t.action(); }
				foreach (var b in live) if (b) Send(b, "OnGUI", null);
				GUI.pressed = null;
			}
		}
	}

	public static class Time {
		public static float deltaTime = .02f, time;
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale;
		public void Translate(Vector3 v) => position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward = new Vector3(0, 0, 1);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class Collider : Component { }
	public class Rigidbody : Component { public bool isKinematic; }
	public class TextMesh : Component { public string text; }
	public class AudioClip : Object { public float length; }

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() => PlayOneShot(clip);
		public void PlayOneShot(AudioClip clip) => Debug.Log(name + " plays " + clip.name);
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height) { }
	}
	public class GUIStyle { }

	public static class GUI {
		// pressed by the host in this frame
		public static string pressed;
		/// <summary>
		/// Position is ignored; true only when the host's pressed caption matches, instead of a
		/// real click.
		/// </summary>
		public static bool Button(Rect position, string caption) => caption == pressed;
	}

	public static class Application {
		/// <summary>
		/// No scene content is loaded; every object only gets OnDisable and is destroyed.
		/// </summary>
		public static void LoadLevel(string name) {
			Engine.all.SelectMany(g => g.comps).ToList().ForEach(c => Engine.Send(c, "OnDisable", null));
			Engine.all.ForEach(Object.Destroy);
			Engine.all.Clear();
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, whereas Unity persists them between runs.
		/// </summary>
		static Dictionary<string, int> values = new();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AndroidJavaClass {
		string className;
		public AndroidJavaClass(string className) => this.className = className;
		public void CallStatic(string method, params object[] args) => Debug.Log($"{className}.{method}({string.Join(", ", args)})");
	}
}
