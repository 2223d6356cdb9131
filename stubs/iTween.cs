// Stand-in: a working replacement for the iTween tweening library, with the calls the scripts make.
// A tween is a component on its target, so it runs on scaled time and ends with its object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool fade, running;
	Hashtable args;
	float elapsed, delay, time;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves the target to x, y and z (axes not given stay), replacing a move running there;
	/// the same move asked for again leaves the running one as it is.</summary>
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }

	/// <summary>Fades the alpha of the target's GUITexture, or GUIText, replacing a fade running there.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool fade)
	{
		foreach (iTween old in target.components.OfType<iTween>().Where(t => t.fade == fade).ToList())
		{
			if (old.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(old.args[k], args[k]))) return;
			Host.Destroy(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.fade = fade;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	float Alpha
	{
		get { return guiTexture ? guiTexture.color.a : gameObject.guiText.color.a; }
		set
		{
			if (guiTexture) guiTexture.color.a = value;
			else gameObject.guiText.color.a = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			from = fade ? new Vector3(Alpha, 0, 0) : transform.position;
			to = fade ? new Vector3(Number(args, "alpha", 0), 0, 0)
				: new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		}
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		Vector3 now = t >= 1 ? to : from + (to - from) * Ease(args["easetype"] as string, t);
		if (fade) Alpha = now.x;
		else transform.position = now;
		if (t < 1) return;
		Host.Destroy(this);
		if (args.ContainsKey("onComplete"))
			((GameObject)(args["onCompleteTarget"] ?? gameObject)).SendMessage((string)args["onComplete"]);
	}

	static float Ease(string type, float t)
	{
		switch (type)
		{
			case "easeOutExpo": return 1 - (float)Math.Pow(2, -10 * t);
			case "easeInExpo": return (float)Math.Pow(2, 10 * (t - 1));
			case "easeOutCirc": return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
			case "easeOutQuint": return (float)Math.Pow(t - 1, 5) + 1;
			case "easeInOutQuad": return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
			default: return t;
		}
	}
}
