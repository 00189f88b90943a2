// Replacement for the iTween tweening library, written for this project: Hash, MoveTo and EaseType.
// A move is a component on the moved object, run by the engine's frames: after "delay" seconds it
// carries the object in a straight line to the given x/y/z (axes not given stay) over "time" seconds,
// then sends "oncomplete" to "oncompletetarget" (the moved object when not given). Ease types are
// taken and not modelled. A newer move on an object takes over from older ones when it starts.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	static int moves;
	int order;
	Hashtable args;
	float startAt;
	bool running;
	Vector3 from;

	// Keys are case-insensitive.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLower()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var move = target.AddComponent<iTween>();
		move.args = args;
		move.order = ++moves;
		move.startAt = Time.time + Number(args, "delay", 0);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		if (Time.time < startAt) return;
		if (!running)
		{
			running = true;
			from = transform.position;
			foreach (var other in gameObject.components.ToArray())
				if (other is iTween && ((iTween)other).order < order) Destroy(other);
		}
		float time = Number(args, "time", 0);
		float done = time <= 0 ? 1 : (Time.time - startAt) / time;
		var to = new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		transform.position = Vector3.Lerp(from, to, done);
		if (done < 1) return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}
}
