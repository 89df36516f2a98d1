// Plain stand-in for the Unity engine's static services (not Unity's code): level loading, the
// simulated clock, input the host holds, random numbers and the log.
using System;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Build index of the loaded level; -1 when its name is not in the build order.
		/// </summary>
		public static int loadedLevel { get { return Array.IndexOf (Host.buildOrder, Host.loadedScene); } }

		/// <summary>
		/// The level loads at the end of the frame in which it was asked.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Host.pendingLoad = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (Host.buildOrder [index]);
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
			Host.openedUrls.Add (url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			Host.quit = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Host.FrameTime; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode key)
		{
			return Host.keys.Contains (key);
		}

		/// <summary>
		/// True only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.keysDown.Contains (key);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The maximum is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
}
