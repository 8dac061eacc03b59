// Stand-in for the Unity 3.5 engine (UnityEngine): AudioSource and AudioClip; no sound, only the playing state.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		float clipLength;

		// Stand-in only (Unity loads clips as assets): a clip with a name and a length in seconds.
		public AudioClip(string name, float length)
		{
			this.name = name;
			clipLength = length;
		}

		public float length { get { return clipLength; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		[NonSerialized] bool playing;
		[NonSerialized] double startedAt;

		// Sound runs on real time; a clip ends after its length unless it loops.
		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Engine.realTime - startedAt < clip.length); }
		}

		public void Play()
		{
			playing = true;
			startedAt = Engine.realTime;
		}

		public void Stop()
		{
			playing = false;
		}

		internal override void EngineAwake()
		{
			// Ignores enabled in this stub; Unity plays it only once enabled.
			if (playOnAwake) Play();
		}
	}
}
