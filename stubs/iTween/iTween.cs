// Stand-in for the iTween helper: a small tween that changes a game object's localScale over
// time (scale by a factor, optionally looping, or a punch that returns to the start).
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop }

	Vector3 start, amount;
	float duration, elapsed;
	bool punch, ignoreTimeScale;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		// A trailing odd argument is silently dropped here; iTween's own Hash logs an error and
		// returns null for an odd count.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Stops and removes every tween on the object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) { t.enabled = false; Destroy(t); }
	}

	public static void ScaleBy(GameObject target, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.start = target.transform.localScale;
		t.amount = new Vector3(get(args, "x", 1), get(args, "y", 1), get(args, "z", 1));
		t.duration = get(args, "time", 1);
		t.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		t.ignoreTimeScale = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		iTween t = target.AddComponent<iTween>();
		t.start = target.transform.localScale;
		t.amount = amount;
		t.duration = time;
		t.punch = true;
	}

	static float get(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	private void Update()
	{
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float p = Mathf.Clamp01(elapsed / duration);
		if (punch)
		{
			float wave = (float)System.Math.Sin(p * System.Math.PI * 4) * (1 - p);
			transform.localScale = start + amount * wave;
		}
		else transform.localScale = start + Vector3.Scale(start, amount - Vector3.one) * p;
		if (p < 1) return;
		if (loop == LoopType.none) { transform.localScale = punch ? start : transform.localScale; Destroy(this); }
		else { elapsed = 0; transform.localScale = start; }
	}
}
