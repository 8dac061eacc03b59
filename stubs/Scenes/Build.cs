// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the small building blocks the scene and prefab builders use (objects, children, colliders,
// renderers, sounds, tapable buttons). Everything is namespace-free, like the game's own scripts.
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneData
{
	// Objects made by Prefab()/Child() of a prefab: the builder's own record of which objects are prefab parts,
	// so Child() can make a child of the same kind as its parent. Cleared when a scene build starts.
	static readonly HashSet<GameObject> prefabParts = new HashSet<GameObject>();

	/// <summary>A prefab root: not in the scene (no Awake/Update, not found); Instantiate gives an in-scene clone.</summary>
	public static GameObject Prefab(string name)
	{
		GameObject go = Host.Prefab(name);
		prefabParts.Add(go);
		return go;
	}

	/// <summary>An in-scene root object.</summary>
	public static GameObject Root(string name)
	{
		return new GameObject(name);
	}

	/// <summary>A child of the same kind as its parent (prefab part or in-scene object), at the parent's position.</summary>
	public static GameObject Child(this GameObject parent, string name)
	{
		GameObject go;
		if (prefabParts.Contains(parent))
		{
			go = Host.Prefab(name, parent);
			prefabParts.Add(go);
		}
		else
		{
			go = new GameObject(name);
			go.transform.parent = parent.transform;
		}
		go.transform.position = parent.transform.position;
		return go;
	}

	/// <summary>A chain of children "a/b/c" under parent (made as needed); returns the last one.</summary>
	public static GameObject Path(this GameObject parent, string path)
	{
		GameObject go = parent;
		foreach (string part in path.Split('/'))
		{
			Transform found = null;
			for (int i = 0; i < go.transform.childCount; i++)
				if (go.transform.GetChild(i).gameObject.name == part) found = go.transform.GetChild(i);
			go = found != null ? found.gameObject : go.Child(part);
		}
		return go;
	}

	/// <summary>World position.</summary>
	public static GameObject At(this GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	public static GameObject Tagged(this GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}

	/// <summary>A box collider of the given size (thin in z by default: UI planes; gameplay boxes are deep enough in z
	/// to meet the objects at z 5), optionally offset in x.</summary>
	public static GameObject Box(this GameObject go, float w, float h, float d = 0.1f, float cx = 0)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(w, h, d);
		box.center = new Vector3(cx, 0, 0);
		return go;
	}

	/// <summary>A renderer (its material starts with no texture: no art here).</summary>
	public static GameObject Look(this GameObject go)
	{
		go.AddComponent<Renderer>();
		return go;
	}

	/// <summary>An Animation component; clips are known by name only (Play records the name).</summary>
	public static GameObject Anim(this GameObject go)
	{
		go.AddComponent<Animation>();
		return go;
	}

	/// <summary>An AudioSource with a blank clip of the given length (Sound waits clip.length before it goes).</summary>
	public static GameObject Audio(this GameObject go, float clipSeconds = 0.5f)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = new AudioClip(go.name, clipSeconds);
		return go;
	}

	/// <summary>A rigidbody (mass 1), with or without gravity.</summary>
	public static GameObject Body(this GameObject go, bool gravity = true)
	{
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.useGravity = gravity;
		return go;
	}

	/// <summary>A tapable UI object: child with renderer, tag and a thin box collider of w x h at world (x, y, z).</summary>
	public static GameObject Button(this GameObject parent, string name, string tag, float x, float y, float z, float w, float h)
	{
		GameObject go = parent.Child(name).At(x, y, z).Look().Box(w, h);
		if (tag != null) go.tag = tag;
		return go;
	}

	/// <summary>A plain visible child (renderer, no collider) at world (x, y, z).</summary>
	public static GameObject Plane(this GameObject parent, string name, float x, float y, float z)
	{
		return parent.Child(name).At(x, y, z).Look();
	}

	/// <summary>Sets a public field of a script by name (for table-driven wiring). Unknown names are an error of the table.</summary>
	public static void SetField(object script, string field, object value)
	{
		System.Reflection.FieldInfo info = script.GetType().GetField(field,
			System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		if (info == null) throw new System.ArgumentException(script.GetType().Name + " has no field " + field);
		info.SetValue(script, value);
	}

	/// <summary>The game's script class of that name (Assembly-CSharp).</summary>
	public static System.Type Script(string className)
	{
		System.Type type = typeof(Wave).Assembly.GetType(className);
		if (type == null) throw new System.ArgumentException("no script class " + className);
		return type;
	}

	// ---- small shared prefabs ----

	/// <summary>A digit plane (HSNumber instantiates it per digit); tagged Number so the cleanups find it.
	/// withNumber: also the Number script, for the animated digit calls that GetComponent&lt;Number&gt;.</summary>
	public static GameObject DigitPrefab(string name, bool withNumber = false)
	{
		GameObject go = Prefab(name).Look().Tagged("Number");
		if (withNumber) go.AddComponent<Number>();
		return go;
	}

	/// <summary>Background music object: AudioSource + BGMLoop (mute follows UserInfo.isBgm).</summary>
	public static GameObject MusicPrefab(string name)
	{
		GameObject go = Prefab(name).Audio(60f);
		go.AddComponent<BGMLoop>();
		return go;
	}

	/// <summary>One-shot sound object: AudioSource with a clip + Sound (destroys itself after the clip).</summary>
	public static GameObject SoundPrefab(string name, float seconds = 0.5f)
	{
		GameObject go = Prefab(name).Audio(seconds);
		go.AddComponent<Sound>();
		return go;
	}
}
