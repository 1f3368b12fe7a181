// Stand-in for the iTween tweening library: the shake, path placement and looping move/rotate that
// the game's scripts call, written from those calls (easing is linear).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Shake, MoveBy, RotateBy }

	Kind kind;
	Vector3 amount;
	float duration, delay, elapsed;
	Vector3 startPosition;
	Quaternion startRotation;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Shakes within the amount for the time, then puts the object back; a new shake keeps the rest position.</summary>
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		iTween shake = null;
		foreach (Component c in target.components)
			if (c is iTween && ((iTween)c).kind == Kind.Shake) shake = (iTween)c;
		if (shake == null)
		{
			shake = target.AddComponent<iTween>();
			shake.kind = Kind.Shake;
			shake.enabled = false;
		}
		if (!shake.enabled) shake.startPosition = target.transform.position;
		shake.enabled = true;
		shake.amount = amount;
		shake.duration = time;
		shake.elapsed = 0;
	}

	/// <summary>Places the object at that fraction of the path's length, along straight segments.</summary>
	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
		float along = Mathf.Clamp01(percent) * total;
		for (int i = 1; i < path.Length; i++)
		{
			float segment = Vector3.Distance(path[i - 1], path[i]);
			if (along <= segment && segment > 0)
			{
				target.transform.position = Vector3.Lerp(path[i - 1], path[i], along / segment);
				return;
			}
			along -= segment;
		}
		target.transform.position = path[path.Length - 1];
	}

	/// <summary>Moves by the hash's x/y/z over one second, back and forth.</summary>
	public static void MoveBy(GameObject target, Hashtable args) { Loop(target, Kind.MoveBy, args); }

	/// <summary>Rotates by the hash's x/y/z in turns over one second, back and forth.</summary>
	public static void RotateBy(GameObject target, Hashtable args) { Loop(target, Kind.RotateBy, args); }

	static void Loop(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.amount = new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z"));
		tween.delay = Number(args, "delay");
		tween.duration = 1f;
		tween.startPosition = target.transform.localPosition;
		tween.startRotation = target.transform.localRotation;
	}

	static float Number(Hashtable args, string key)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key], System.Globalization.CultureInfo.InvariantCulture) : 0f;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (kind == Kind.Shake)
		{
			if (elapsed >= duration)
			{
				transform.position = startPosition;
				enabled = false;
				return;
			}
			transform.position = startPosition + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
			return;
		}
		float t = Mathf.Max(0, elapsed - delay) % (2 * duration);
		float fraction = t <= duration ? t / duration : 2 - t / duration;
		if (kind == Kind.MoveBy) transform.localPosition = startPosition + amount * fraction;
		else transform.localRotation = startRotation * Quaternion.Euler(amount.x * 360 * fraction, amount.y * 360 * fraction, amount.z * 360 * fraction);
	}
}
