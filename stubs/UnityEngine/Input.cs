// Stand-in for the Unity 3.5 engine (UnityEngine): Input; one finger that also drives mouse button 0, fed by Host.Press/Release/Key.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		// Requests from the host, applied at the start of the next frame.
		static bool pressRequested, releaseRequested;
		static Vector3 requestedPosition;
		static HashSet<KeyCode> requestedKeys = new HashSet<KeyCode>();

		// This frame's state.
		static bool held, down, up, touching;
		static TouchPhase phase;
		static Vector3 position;
		static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return position; } }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetButtonDown(string buttonName) { return false; }

		public static int touchCount { get { return touching ? 1 : 0; } }

		public static Touch[] touches
		{
			get
			{
				if (!touching) return new Touch[0];
				return new[] { new Touch { position = position, phase = phase } };
			}
		}

		internal static void Press(Vector3 p)
		{
			pressRequested = true;
			requestedPosition = p;
		}

		internal static void Release()
		{
			releaseRequested = true;
		}

		internal static void Key(KeyCode key)
		{
			requestedKeys.Add(key);
		}

		// Start of a frame: turn the requests into this frame's edges (a press and its release land on different frames).
		internal static void BeginFrame()
		{
			down = false;
			up = false;
			keysDown = requestedKeys;
			requestedKeys = new HashSet<KeyCode>();
			if (pressRequested)
			{
				pressRequested = false;
				held = down = touching = true;
				phase = TouchPhase.Began;
				position = requestedPosition;
			}
			else if (releaseRequested && held)
			{
				releaseRequested = false;
				held = false;
				up = true;
				phase = TouchPhase.Ended;
			}
			else if (held)
			{
				phase = TouchPhase.Stationary;
			}
			else
			{
				releaseRequested = false;
				touching = false;
			}
		}

		internal static void Reset()
		{
			pressRequested = releaseRequested = false;
			held = down = up = touching = false;
			position = requestedPosition = Vector3.zero;
			requestedKeys = new HashSet<KeyCode>();
			keysDown = new HashSet<KeyCode>();
		}
	}
}
