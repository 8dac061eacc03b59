// Stand-in for the Unity 3.5 engine (UnityEngine): Application, Debug and the iPhone device calls.
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public static class Application
	{
		/// <summary>
		/// This stub always gives Android, unlike Unity, which reports the platform the player
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(Host.DataPath);
				return Host.DataPath;
			}
		}

		// The game's src/Assets folder, looked up from the current directory upwards.
		public static string dataPath
		{
			get
			{
				for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
				{
					string assets = Path.Combine(d.FullName, "src", "Assets");
					if (Directory.Exists(assets)) return assets;
				}
				return "src/Assets";
			}
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Engine.QueueLoad(levelName);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log(message == null ? "Null" : message.ToString());
		}
	}

	public enum iPhoneMovieControlMode
	{
		Hidden
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken = true;
	}

	public static class iPhoneUtils
	{
		public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode)
		{
		}
	}
}
