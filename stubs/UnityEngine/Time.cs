// Stand-in for the Unity 3.5 engine (UnityEngine): Time and the things a coroutine can yield.
namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;

		public static float time { get { return (float)Engine.gameTime; } }
		public static float deltaTime { get { return Host.FixedStep * scale; } }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}
	}

	public class YieldInstruction
	{
	}

	// Waits this many seconds of scaled game time (never ends while timeScale is 0).
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;

		public bool isDone { get { return done; } }
	}
}
