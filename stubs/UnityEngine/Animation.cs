// Stand-in for the Unity 3.5 engine (UnityEngine): Animation and AnimationState; no clips, every clip plays for 1 s of game time at speed 1.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1f;
		public float time;
		public float length = 1f;
		internal bool playing;

		public static implicit operator bool(AnimationState state)
		{
			return state != null;
		}
	}

	public class Animation : Behaviour
	{
		const string DefaultClip = "default";
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// Any clip name gives a state (no art is loaded, so every clip is taken to exist).
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
				{
					s = new AnimationState();
					states[name] = s;
				}
				return s;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in states.Values)
					if (s.playing) return true;
				return false;
			}
		}

		public bool Play()
		{
			return Play(DefaultClip);
		}

		// Plays the clip from its start unless it is already playing; other clips stop.
		public bool Play(string animation)
		{
			AnimationState target = this[animation];
			foreach (AnimationState s in states.Values)
				if (s != target) Halt(s);
			if (!target.playing) target.time = 0;
			target.playing = true;
			return true;
		}

		public bool IsPlaying(string name)
		{
			AnimationState s;
			return states.TryGetValue(name, out s) && s.playing;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values) Halt(s);
		}

		public void Stop(string name)
		{
			AnimationState s;
			if (states.TryGetValue(name, out s)) Halt(s);
		}

		static void Halt(AnimationState s)
		{
			s.playing = false;
			s.time = 0;
		}

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.playing) continue;
				s.time += dt * s.speed;
				if (s.time >= s.length) Halt(s);
			}
		}
	}
}
