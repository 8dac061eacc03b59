// Stand-in for the Unity 3.5 engine (UnityEngine): the engine's inner loop; objects, messages, coroutines, Destroy and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static double gameTime, realTime;
		internal static bool building;

		static readonly List<Component> pendingWake = new List<Component>();
		static readonly List<(Object obj, double due)> pendingDestroy = new List<(Object, double)>();
		static readonly List<Routine> routines = new List<Routine>();
		static string pendingLoad;
		static AsyncOperation pendingLoadOp;

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public double resumeAt;
			public Coroutine handle = new Coroutine();
		}

		// ---- frame ----

		internal static void Step()
		{
			// Each step advances time by the fixed Host.FixedStep rather than Unity's measured
			// frame time, and this frame sends only Start and Update; FixedUpdate and LateUpdate,
			// which Unity also calls, are not sent here.
			realTime += Host.FixedStep;
			gameTime += Host.FixedStep * Time.timeScale;
			Input.BeginFrame();
			RunStarts();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && Runnable(mb)) Send(mb, "Update");
			RunStarts();
			TickRoutines();
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.Live) continue;
				Animation ani = go.GetComponent<Animation>();
				if (ani != null) ani.Advance(Time.deltaTime);
			}
			Physics.Step(Time.deltaTime);
			ProcessDestroys();
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				AsyncOperation op = pendingLoadOp;
				pendingLoad = null;
				pendingLoadOp = null;
				LoadScene(name);
				op.done = true;
			}
		}

		static bool Runnable(MonoBehaviour mb)
		{
			return mb.awoken && mb.enabled && mb.Alive && mb.go.Live;
		}

		// Start runs once, before the behaviour's first Update; an IEnumerator Start runs as a coroutine.
		static void RunStarts()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.started || !Runnable(mb)) continue;
				mb.started = true;
				IEnumerator routine = Send(mb, "Start") as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine);
			}
		}

		// ---- components and Awake ----

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) behaviours.Add(mb);
			if (building) pendingWake.Add(c);
			else if (c.go.Live) Wake(c);
		}

		static void Wake(Component c)
		{
			if (c.awoken || !c.Alive) return;
			c.awoken = true;
			c.EngineAwake();
			MonoBehaviour mb = c as MonoBehaviour;
			// Only Awake is sent on this path; Unity also sends OnEnable to an enabled behaviour
			// when it wakes.
			if (mb != null) Send(mb, "Awake");
		}

		// An object that becomes active wakes the components that slept while it was inactive.
		internal static void WakeObject(GameObject go)
		{
			if (building || !go.InScene) return;
			foreach (Component c in go.components.ToArray()) Wake(c);
		}

		// ---- messages ----

		static readonly Dictionary<(Type, string, int), MethodInfo> messageCache = new Dictionary<(Type, string, int), MethodInfo>();

		// The most-derived declaration of a message, private ones included (with argCount parameters, or none).
		static MethodInfo FindMessage(Type type, string name, int argCount)
		{
			MethodInfo found;
			if (messageCache.TryGetValue((type, name, argCount), out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					int n = m.GetParameters().Length;
					if (n == argCount || (n == 0 && found == null)) found = m;
				}
				if (found != null) break;
			}
			messageCache[(type, name, argCount)] = found;
			return found;
		}

		internal static object Send(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo m = FindMessage(mb.GetType(), message, args.Length);
			if (m == null) return null;
			try
			{
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Host.Report(e.InnerException ?? e);
				return null;
			}
		}

		internal static void SendCollision(GameObject go, Collision collision)
		{
			if (!go.Live) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.Alive && mb.awoken) Send(mb, "OnCollisionEnter", collision);
			}
		}

		internal static void PauseApp(bool paused)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!Runnable(mb)) continue;
				IEnumerator routine = Send(mb, "OnApplicationPause", paused) as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			if (routine == null)
			{
				r.handle.done = true;
				return r.handle;
			}
			if (!owner.go.active)
			{
				Host.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				r.handle.done = true;
				return r.handle;
			}
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		// Run the routine to its next yield; a yielded IEnumerator runs nested.
		static void Advance(Routine r)
		{
			while (true)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Host.Report(e);
					r.handle.done = true;
					return;
				}
				if (!more)
				{
					r.stack.Pop();
					if (r.stack.Count == 0)
					{
						Finish(r);
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					r.stack.Push(nested);
					continue;
				}
				r.wait = y;
				if (y is WaitForSeconds w) r.resumeAt = gameTime + w.seconds;
				return;
			}
		}

		// A finished coroutine resumes, in the same frame, the coroutines that wait for it.
		static void Finish(Routine r)
		{
			r.handle.done = true;
			foreach (Routine waiter in routines.ToArray())
				if (waiter.wait == r.handle && !waiter.handle.done && waiter.owner.Alive && waiter.owner.go.active) Advance(waiter);
		}

		static bool Ready(Routine r)
		{
			if (r.wait is WaitForSeconds) return gameTime + 1e-6 >= r.resumeAt;
			if (r.wait is Coroutine c) return c.done;
			if (r.wait is AsyncOperation op) return op.isDone;
			return true;
		}

		// Coroutines of a destroyed or inactive object stop.
		static void TickRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.handle.done) continue;
				if (!r.owner.Alive || !r.owner.go.active) r.handle.done = true;
				else if (Ready(r)) Advance(r);
			}
			routines.RemoveAll(r => r.handle.done);
		}

		internal static void StopCoroutinesOf(GameObject go)
		{
			foreach (Routine r in routines)
				if (r.owner.go == go) r.handle.done = true;
		}

		// ---- Destroy ----

		internal static void QueueDestroy(Object obj, float t)
		{
			pendingDestroy.Add((obj, gameTime + t));
		}

		static void ProcessDestroys()
		{
			foreach (var entry in pendingDestroy.ToArray())
			{
				if (entry.due > gameTime + 1e-6) continue;
				pendingDestroy.Remove(entry);
				DestroyNow(entry.obj);
			}
		}

		static void DestroyNow(Object obj)
		{
			// A Transform is skipped silently here, where Unity refuses to destroy it and logs an
			// error.
			if (!Object.IsAlive(obj) || obj is Transform) return;
			// Unity does not destroy assets (prefabs).
			if ((obj is GameObject g && !g.InScene) || (obj is Component k && !k.go.InScene)) return;
			// No OnDestroy message goes to the destroyed behaviours here, unlike Unity, which
			// sends it to each one.
			if (obj is GameObject go) DestroyObject(go);
			else if (obj is Component c)
			{
				c.go.components.Remove(c);
				c.destroyed = true;
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
			}
			else obj.destroyed = true;
		}

		static void DestroyObject(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.gameObject);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
			}
			go.transform.SetParentRaw(null);
			go.destroyed = true;
			objects.Remove(go);
		}

		// ---- Find ----

		internal static GameObject Find(string path)
		{
			bool absolute = path.StartsWith("/");
			string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			foreach (GameObject go in objects)
			{
				if (go.name != parts[0] || !go.InScene) continue;
				if (absolute && go.transform.parent != null) continue;
				GameObject found = Descend(go, parts, 1);
				if (found != null) return found;
			}
			return null;
		}

		static GameObject Descend(GameObject go, string[] parts, int i)
		{
			if (i == parts.Length) return go.active ? go : null;
			foreach (Transform child in go.transform.children)
			{
				if (child.gameObject.name != parts[i]) continue;
				GameObject found = Descend(child.gameObject, parts, i + 1);
				if (found != null) return found;
			}
			return null;
		}

		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

		// A component class by its name, in any loaded assembly.
		internal static Type FindComponentType(string name)
		{
			Type found;
			if (typeCache.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types; }
				foreach (Type t in types)
				{
					if (t == null || t.Name != name || !typeof(Component).IsAssignableFrom(t)) continue;
					if (found == null || t.Namespace == "UnityEngine") found = t;
				}
			}
			if (found != null) typeCache[name] = found;
			return found;
		}

		// ---- scenes ----

		internal static AsyncOperation QueueLoad(string name)
		{
			// The scene loads all at once at the end of the current Step, and the operation is
			// done right after; Unity's LoadLevelAsync loads over the following frames.
			pendingLoad = name;
			pendingLoadOp = new AsyncOperation();
			return pendingLoadOp;
		}

		internal static void LoadScene(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build)) throw new ArgumentException("No scene registered as '" + name + "'");
			foreach (GameObject go in objects.ToArray())
				if (go.InScene && go.transform.parent == null) DestroyObject(go);
			Forget();
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			Component[] wake = pendingWake.ToArray();
			pendingWake.Clear();
			foreach (Component c in wake)
				if (c.Alive && c.go.Live) Wake(c);
		}

		// Drop every object (prefabs included), coroutine and pending action.
		internal static void Forget()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			pendingDestroy.Clear();
			pendingWake.Clear();
			Physics.Reset();
		}

		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.InScene && go.transform.parent == null) DestroyObject(go);
			Forget();
			building = false;
			pendingLoad = null;
			pendingLoadOp = null;
			gameTime = realTime = 0;
			Time.timeScale = 1f;
			Input.Reset();
			Resources.Reset();
		}
	}
}
