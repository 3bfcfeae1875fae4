// Stand-in for the iTween tweening library: MoveTo and MoveBy along x, eased linearly, for real over
// "time" seconds of game time (1 when not given); "islocal" and "loopType" "loop" are honoured.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { easeOutBounce }

	float from;
	float to;
	float time;
	float elapsed;
	bool islocal;
	bool loop;

	/// <summary>
	/// Pairs are read in order, and a trailing key without a value is dropped silently, where
	/// iTween's Hash reports an odd count as an error.
	/// </summary>
	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, true); }

	/// <summary>
	/// Only islocal, loopType, time and x are read. Keys such as y, delay or oncomplete, which
	/// iTween honours, have no effect here.
	/// </summary>
	static void Launch(GameObject target, Hashtable args, bool by) {
		iTween tween = target.AddComponent<iTween>();
		tween.islocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.loop = "loop".Equals(args["loopType"]);
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.from = tween.X;
		float x = Convert.ToSingle(args["x"]);
		tween.to = by ? tween.from + x : x;
	}

	float X {
		get { return islocal ? transform.localPosition.x : transform.position.x; }
		set {
			if (islocal)
				transform.localPosition = new Vector3(value, transform.localPosition.y, transform.localPosition.z);
			else
				transform.position = new Vector3(value, transform.position.y, transform.position.z);
		}
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed >= time && loop)
			elapsed -= time;
		X = from + (to - from) * Math.Min(elapsed / time, 1f);
		if (elapsed >= time)
			Destroy(this);
	}
}
