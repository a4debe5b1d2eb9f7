// Stand-in for iTween: a component added to the tweened object that scales it or waits, then calls "oncomplete" by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private string type;
	private float time;
	private float delay;
	private string easeType;
	private Vector3 from;
	private Vector3 to;
	private float runningTime;
	private bool running;

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		args = CleanArgs(args);
		args["type"] = "scale";
		Launch(target, args);
	}

	// Sets the given scale at once and tweens back to the current one.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		args = CleanArgs(args);
		Vector3 current = target.transform.localScale;
		target.transform.localScale = TargetScale(args, current);
		args["scale"] = current;
		args["type"] = "scale";
		Launch(target, args);
	}

	// Waits "time" seconds, then calls "oncomplete".
	public static void Timer(GameObject target, Hashtable args)
	{
		args = CleanArgs(args);
		args["type"] = "timer";
		Launch(target, args);
	}

	private static void Launch(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	// Keys in lower case and numbers as floats, as iTween does.
	private static Hashtable CleanArgs(Hashtable args)
	{
		Hashtable clean = new Hashtable();
		foreach (DictionaryEntry e in args)
		{
			object v = e.Value;
			if (v is int || v is double || v is long)
				v = Convert.ToSingle(v);
			clean[e.Key.ToString().ToLowerInvariant()] = v;
		}
		return clean;
	}

	private static Vector3 TargetScale(Hashtable args, Vector3 current)
	{
		if (args.Contains("scale"))
			return args["scale"] is Transform t ? t.localScale : (Vector3)args["scale"];
		Vector3 s = current;
		if (args.Contains("x"))
			s.x = (float)args["x"];
		if (args.Contains("y"))
			s.y = (float)args["y"];
		if (args.Contains("z"))
			s.z = (float)args["z"];
		return s;
	}

	private void Start()
	{
		type = (string)args["type"];
		time = args.Contains("time") ? (float)args["time"] : 1f;
		delay = args.Contains("delay") ? (float)args["delay"] : 0f;
		easeType = args.Contains("easetype") ? args["easetype"].ToString() : "easeOutExpo";
		if (delay <= 0f)
			TweenStart();
	}

	// The start value is read when the tween starts (after the delay), not when it is made.
	private void TweenStart()
	{
		if (type == "scale")
		{
			from = transform.localScale;
			to = TargetScale(args, from);
		}
		running = true;
	}

	private void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0f)
				return;
			TweenStart();
		}
		runningTime += Time.deltaTime;
		float percentage = time > 0f ? Mathf.Clamp01(runningTime / time) : 1f;
		if (type == "scale")
			transform.localScale = percentage >= 1f ? to : from + (to - from) * Ease(easeType, percentage);
		if (percentage < 1f)
			return;
		running = false;
		Destroy(this);
		CallBack("oncomplete");
	}

	private void CallBack(string callbackType)
	{
		if (!args.Contains(callbackType))
			return;
		GameObject target = args.Contains(callbackType + "target") ? (GameObject)args[callbackType + "target"] : gameObject;
		if (target != null)
			target.SendMessage((string)args[callbackType], args[callbackType + "params"], SendMessageOptions.DontRequireReceiver);
	}

	private static float Ease(string easeType, float x)
	{
		switch (easeType.ToLowerInvariant())
		{
			case "linear":
				return x;
			case "easeoutelastic":
				return (float)(Math.Pow(2, -10 * x) * Math.Sin((x - 0.075) * (2 * Math.PI) / 0.3) + 1);
			default:
				// easeOutExpo, iTween's default.
				return (float)(1 - Math.Pow(2, -10 * x));
		}
	}
}
