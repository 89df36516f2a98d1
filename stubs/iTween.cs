// Small working replacement for the iTween library, written here from how this game's scripts call
// it (not the library's code): MoveTo, RotateTo and ScaleTo tween an object on the engine
// stand-in's clock, as a component on the tweened object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		spring,
		easeInElastic,
		easeOutElastic,
		easeInOutElastic
	}

	enum Kind
	{
		Move,
		Rotate,
		Scale
	}

	Kind kind;
	bool local;
	Vector3 from;
	Vector3 to;
	float time;
	float elapsed;
	EaseType ease;
	string looptype;
	string oncomplete;
	GameObject oncompletetarget;
	bool stopped;

	/// <summary>
	/// Pairs of key and value; keys match whatever their case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Move);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Rotate);
	}

	/// <summary>
	/// Always sets the local scale.
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Kind.Scale);
	}

	/// <summary>
	/// Only the axes named change; a new tween stops the object's running one of the same kind,
	/// and a time of 0 puts it on the target at once.
	/// </summary>
	static void Launch (GameObject target, Hashtable args, Kind kind)
	{
		bool local = kind == Kind.Scale || (args.ContainsKey ("islocal") && (bool)args ["islocal"]);
		Vector3 from = Read (target.transform, kind, local);
		Vector3 to = new Vector3 (Axis (args, "x", from.x), Axis (args, "y", from.y), Axis (args, "z", from.z));
		foreach (Component c in target.components) {
			if (c is iTween running && running.kind == kind) {
				running.stopped = true;
				Destroy (running);
			}
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = local;
		tween.from = from;
		tween.to = to;
		tween.time = Axis (args, "time", 1f);
		tween.ease = args ["easetype"] is EaseType ease ? ease : EaseType.linear;
		tween.looptype = args ["looptype"] as string;
		tween.oncomplete = args ["oncomplete"] as string;
		tween.oncompletetarget = args ["oncompletetarget"] as GameObject ?? target;
		if (tween.time <= 0) {
			tween.Update ();
		}
	}

	static float Axis (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void Update ()
	{
		if (stopped) {
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed < time - 1e-4f) {
			Write (from + (to - from) * Ease (ease, elapsed / time));
			return;
		}
		Write (to);
		elapsed -= time;
		if (looptype == "pingpong") {
			Vector3 back = from;
			from = to;
			to = back;
		} else if (looptype != "loop") {
			stopped = true;
			Destroy (this);
			if (oncomplete != null) {
				oncompletetarget.SendMessage (oncomplete);
			}
		}
	}

	static Vector3 Read (Transform t, Kind kind, bool local)
	{
		if (kind == Kind.Move) {
			return local ? t.localPosition : t.position;
		}
		if (kind == Kind.Rotate) {
			return local ? t.localEulerAngles : t.eulerAngles;
		}
		return t.localScale;
	}

	void Write (Vector3 value)
	{
		if (kind == Kind.Move && local) {
			transform.localPosition = value;
		} else if (kind == Kind.Move) {
			transform.position = value;
		} else if (kind == Kind.Rotate && local) {
			transform.localEulerAngles = value;
		} else if (kind == Kind.Rotate) {
			transform.eulerAngles = value;
		} else {
			transform.localScale = value;
		}
	}

	/// <summary>
	/// Share of the way from start to target at progress p: each curve is 0 at p 0 and 1 at p 1.
	/// </summary>
	static float Ease (EaseType type, float p)
	{
		switch (type) {
		case EaseType.spring:
			// Overshoots, then settles on the target.
			return 1 - (1 - p) * (1 - p) * (float)Math.Cos (p * Math.PI * 2.5);
		case EaseType.easeOutElastic:
			// Springs past the target early, then wobbles onto it.
			return 1 - (1 - p) * (1 - p) * (1 - p) * (float)Math.Cos (p * Math.PI * 6);
		case EaseType.easeInElastic:
			// Wobbles about the start, then springs to the target.
			return 1 - Ease (EaseType.easeOutElastic, 1 - p);
		case EaseType.easeInOutElastic:
			return p < 0.5f ? Ease (EaseType.easeInElastic, p * 2) / 2 : 0.5f + Ease (EaseType.easeOutElastic, p * 2 - 1) / 2;
		default:
			return p;
		}
	}
}
