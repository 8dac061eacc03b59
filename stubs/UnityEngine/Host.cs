// Stand-in for the Unity 3.5 engine (UnityEngine): Host, the API through which the player and the tests drive the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		public static string DataPath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityPersistentData");
		public const float FixedStep = 0.02f;
		public static float unscaledDeltaTime { get { return FixedStep; } }
		public static Action<string> Log { get; set; } = line => Console.Out.WriteLine(line);
		// Exceptions thrown by game code (Unity logs them and goes on; so does the stand-in).
		public static List<Exception> Errors { get; } = new List<Exception>();

		public static IEnumerable<GameObject> SceneObjects
		{
			get
			{
				List<GameObject> list = new List<GameObject>();
				foreach (GameObject go in Engine.objects)
					if (go.InScene) list.Add(go);
				return list;
			}
		}

		public static void RegisterScene(string name, Action build)
		{
			Engine.scenes[name] = build;
		}

		public static void LoadScene(string name)
		{
			Engine.LoadScene(name);
		}

		public static void Reset()
		{
			Engine.Reset();
			Errors.Clear();
		}

		// A prefab: not in the scene, never woken; Instantiate gives in-scene clones. A child is placed at its parent's origin.
		public static GameObject Prefab(string name, GameObject parent = null)
		{
			GameObject go = new GameObject(name);
			go.isPrefab = true;
			if (parent != null) go.transform.SetParentRaw(parent.transform);
			return go;
		}

		public static void Step()
		{
			Engine.Step();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FixedStep - 1e-4);
			for (int i = 0; i < frames; i++) Step();
		}

		public static void Press(Vector3 screenPoint) { Input.Press(screenPoint); }
		public static void Release() { Input.Release(); }
		public static void Key(KeyCode key) { Input.Key(key); }

		public static void PauseApp(bool paused)
		{
			Engine.PauseApp(paused);
		}

		internal static void Report(Exception e)
		{
			Errors.Add(e);
			string[] lines = e.ToString().Split('\n');
			Log("Exception: " + string.Join("\n", lines, 0, Math.Min(lines.Length, 4)).TrimEnd());
		}
	}
}
