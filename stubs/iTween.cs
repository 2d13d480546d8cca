// Stand-in for the iTween library: a tween jumps to its end after "delay" plus "time".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutBounce }

	public static Hashtable Hash(params object[] args) {
		var h = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Tween(target, args, 0);
	public static void RotateTo(GameObject target, Hashtable args) => Tween(target, args, 1);
	public static void ScaleTo(GameObject target, Hashtable args) => Tween(target, args, 2);

	static void Tween(GameObject target, Hashtable args, int kind) {
		var t = target.AddComponent<iTween>();
		t.StartCoroutine(t.Run(args, kind));
	}

	IEnumerator Run(Hashtable args, int kind) {
		yield return new WaitForSeconds(Get(args, "delay", 0) + Get(args, "time", 0));
		var v = kind == 0 ? transform.position : kind == 1 ? transform.eulerAngles : transform.localScale;
		v = new Vector3(Get(args, "x", v.x), Get(args, "y", v.y), Get(args, "z", v.z));
		if (kind == 0) transform.position = v;
		else if (kind == 1) transform.eulerAngles = v;
		else transform.localScale = v;
		// The callback fires only with an explicit oncompletetarget; real iTween defaults it to
		// the tweened object.
		if (args["oncompletetarget"] is GameObject g) g.SendMessage((string)args["oncomplete"], null);
	}

	static float Get(Hashtable args, string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
}
