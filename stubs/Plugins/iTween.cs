// Stand-in for the iTween plug-in: MoveTo, RotateTo, ScaleTo, ScaleFrom, FadeTo and Stop, as the game calls them; every ease is linear.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// A tween is a component that the static calls add to the target object. Each frame it moves, rotates, scales or fades
// the object a step towards the target; on its last frame it sets the value exactly to the target (callers test arrival
// with ==) and removes itself, unless it loops ("looptype" "loop": restart from the starting value, forever).
// Keys read: x, y, z, position, path, islocal (MoveTo), rotation (RotateTo), scale, alpha, time, looptype, ignoretimescale; easetype is ignored.
public class iTween : MonoBehaviour
{
	// Every tween that has been launched and not yet finished or stopped.
	static readonly List<iTween> running = new List<iTween>();

	GameObject target;
	string method;		// "MoveTo", "RotateTo", "ScaleTo", "ScaleFrom", "FadeTo": for the identical-call check
	string kind;		// "move", "rotate", "scale", "fade": a new tween of a kind replaces the running one
	Hashtable args;		// the keys the tween runs by
	Hashtable callArgs;	// the caller's keys, for the identical-call check

	float time;
	bool loop;
	bool ignoreTimeScale;
	bool isLocal;
	float elapsed;
	bool started;
	bool stopped;

	// move, rotate, scale
	bool hasX, hasY, hasZ;
	Vector3 from, to;
	Vector3[] path;		// move along points: the starting position, then the caller's points

	// fade
	List<Renderer> renderers;
	List<float> fromAlpha;
	float toAlpha;

	// ---- the static calls ----

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "MoveTo", "move", args);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Hashtable args = new Hashtable();
		args.Add("position", position);
		args.Add("time", time);
		Launch(target, "MoveTo", "move", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "RotateTo", "rotate", args);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		Hashtable args = new Hashtable();
		args.Add("rotation", rotation);
		args.Add("time", time);
		Launch(target, "RotateTo", "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "ScaleTo", "scale", args);
	}

	// Sets the scale to the given one at once and tweens back to the scale the object had.
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		if (target == null || IsRunningIdentical(target, "ScaleFrom", "scale", args))
			return;
		Vector3 original = target.transform.localScale;
		Vector3 start = original;
		bool x, y, z;
		ReadVector(args, "scale", ref start, out x, out y, out z);
		target.transform.localScale = start;
		Hashtable back = new Hashtable(args);
		back.Remove("x");
		back.Remove("y");
		back.Remove("z");
		back["scale"] = original;
		iTween t = Launch(target, "ScaleFrom", "scale", back);
		if (t != null)
			t.callArgs = new Hashtable(args);
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "FadeTo", "fade", args);
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		Hashtable args = new Hashtable();
		args.Add("alpha", alpha);
		args.Add("time", time);
		Launch(target, "FadeTo", "fade", args);
	}

	// Removes every tween on the object at once.
	public static void Stop(GameObject target)
	{
		foreach (iTween t in running.ToArray())
		{
			if ((object)t.target == (object)target)
				t.Halt();
		}
	}

	// ---- launching ----

	static iTween Launch(GameObject target, string method, string kind, Hashtable args)
	{
		if (target == null)
			return null;
		if (args == null)
			args = new Hashtable();
		// A call identical to a running tween of the same kind is ignored (so a call repeated every frame still lands);
		// any other tween of the same kind is replaced.
		if (IsRunningIdentical(target, method, kind, args))
			return null;
		foreach (iTween old in running.ToArray())
		{
			if ((object)old.target == (object)target && old.kind == kind)
				old.Halt();
		}
		iTween t = target.AddComponent<iTween>();
		t.target = target;
		t.method = method;
		t.kind = kind;
		t.args = new Hashtable(args);
		t.callArgs = t.args;
		t.time = args.ContainsKey("time") ? ToFloat(args["time"]) : 1f;
		t.loop = args.ContainsKey("looptype") && string.Equals(Convert.ToString(args["looptype"]), "loop", StringComparison.OrdinalIgnoreCase);
		t.ignoreTimeScale = args.ContainsKey("ignoretimescale") && Convert.ToBoolean(args["ignoretimescale"]);
		t.isLocal = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		running.Add(t);
		return t;
	}

	static bool IsRunningIdentical(GameObject target, string method, string kind, Hashtable args)
	{
		Prune();
		foreach (iTween t in running)
		{
			if ((object)t.target == (object)target && t.kind == kind && t.method == method && SameArgs(t.callArgs, args))
				return true;
		}
		return false;
	}

	static bool SameArgs(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry e in a)
		{
			if (!b.ContainsKey(e.Key) || !object.Equals(e.Value, b[e.Key]))
				return false;
		}
		return true;
	}

	// Forgets tweens whose object is gone (destroyed, or a scene load).
	static void Prune()
	{
		running.RemoveAll(t => t == null || t.target == null || t.stopped);
	}

	void Halt()
	{
		if (stopped)
			return;
		stopped = true;
		running.Remove(this);
		Destroy(this);
	}

	// ---- each frame ----

	void Update()
	{
		if (stopped)
			return;
		if (!started)
		{
			Begin();
			started = true;
		}
		else if (loop && elapsed >= time)
		{
			// the last cycle landed on the target last frame: restart from the start
			elapsed = 0f;
		}
		elapsed += ignoreTimeScale ? Host.unscaledDeltaTime : Time.deltaTime;
		if (elapsed >= time - 0.00001f)
		{
			elapsed = time;
			Apply(1f);
			if (!loop)
				Halt();
		}
		else
		{
			Apply(elapsed / time);
		}
	}

	// Reads the starting values and works out the targets (on the tween's first frame, as iTween does).
	void Begin()
	{
		Transform tr = target.transform;
		if (kind == "move")
		{
			from = isLocal ? tr.localPosition : tr.position;
			to = from;
			if (args.ContainsKey("path"))
			{
				Vector3[] points = (Vector3[])args["path"];
				path = new Vector3[points.Length + 1];
				path[0] = from;
				Array.Copy(points, 0, path, 1, points.Length);
				return;
			}
			ReadVector(args, "position", ref to, out hasX, out hasY, out hasZ);
		}
		else if (kind == "rotate")
		{
			from = tr.eulerAngles;
			to = from;
			ReadVector(args, "rotation", ref to, out hasX, out hasY, out hasZ);
			// the short way round, one turn at most, like iTween
			to = new Vector3(ShortWay(from.x, to.x), ShortWay(from.y, to.y), ShortWay(from.z, to.z));
		}
		else if (kind == "scale")
		{
			from = tr.localScale;
			to = from;
			ReadVector(args, "scale", ref to, out hasX, out hasY, out hasZ);
		}
		else if (kind == "fade")
		{
			toAlpha = args.ContainsKey("alpha") ? ToFloat(args["alpha"]) : 0f;
			renderers = new List<Renderer>();
			fromAlpha = new List<float>();
			AddRenderer(target);
			// the children's renderers fade too
			foreach (GameObject go in Host.SceneObjects)
			{
				if ((object)go != (object)target && IsBelow(go.transform, tr))
					AddRenderer(go);
			}
		}
	}

	void Apply(float t)
	{
		Transform tr = target.transform;
		if (kind == "move")
		{
			if (path != null)
			{
				Vector3 p = PathPoint(t);
				if (isLocal)
					tr.localPosition = p;
				else
					tr.position = p;
				return;
			}
			if (isLocal)
				tr.localPosition = Step(tr.localPosition, t);
			else
				tr.position = Step(tr.position, t);
		}
		else if (kind == "rotate")
		{
			tr.eulerAngles = Step(tr.eulerAngles, t);
		}
		else if (kind == "scale")
		{
			tr.localScale = Step(tr.localScale, t);
		}
		else if (kind == "fade")
		{
			for (int i = 0; i < renderers.Count; i++)
			{
				Renderer r = renderers[i];
				if (r == null)
					continue;
				Color c = r.material.color;
				c.a = Lerp(fromAlpha[i], toAlpha, t);
				r.material.color = c;
			}
		}
	}

	// Only the axes the caller gave change.
	Vector3 Step(Vector3 current, float t)
	{
		if (hasX)
			current.x = Lerp(from.x, to.x, t);
		if (hasY)
			current.y = Lerp(from.y, to.y, t);
		if (hasZ)
			current.z = Lerp(from.z, to.z, t);
		return current;
	}

	// Straight lines through the points, the same share of the time for each; the last point exactly at the end.
	Vector3 PathPoint(float t)
	{
		int sections = path.Length - 1;
		if (t >= 1f || sections <= 0)
			return path[path.Length - 1];
		float s = t * sections;
		int i = (int)s;
		if (i >= sections)
			return path[path.Length - 1];
		float f = s - i;
		Vector3 a = path[i];
		Vector3 b = path[i + 1];
		return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
	}

	void AddRenderer(GameObject go)
	{
		Renderer r = go.renderer;
		if (r == null)
			return;
		renderers.Add(r);
		fromAlpha.Add(r.material.color.a);
	}

	static bool IsBelow(Transform t, Transform ancestor)
	{
		for (Transform p = t.parent; p != null; p = p.parent)
		{
			if ((object)p == (object)ancestor)
				return true;
		}
		return false;
	}

	// ---- values ----

	static float Lerp(float a, float b, float t)
	{
		return t >= 1f ? b : a + (b - a) * t;
	}

	static float ShortWay(float from, float to)
	{
		float d = to - from;
		if (d > 180f)
			return to - 360f;
		if (d < -180f)
			return to + 360f;
		return to;
	}

	// A Vector3 under `key`, then x, y, z each override one axis.
	static void ReadVector(Hashtable args, string key, ref Vector3 v, out bool x, out bool y, out bool z)
	{
		x = y = z = false;
		if (args.ContainsKey(key))
		{
			v = (Vector3)args[key];
			x = y = z = true;
		}
		if (args.ContainsKey("x"))
		{
			v.x = ToFloat(args["x"]);
			x = true;
		}
		if (args.ContainsKey("y"))
		{
			v.y = ToFloat(args["y"]);
			y = true;
		}
		if (args.ContainsKey("z"))
		{
			v.z = ToFloat(args["z"]);
			z = true;
		}
	}

	static float ToFloat(object o)
	{
		return Convert.ToSingle(o);
	}
}
