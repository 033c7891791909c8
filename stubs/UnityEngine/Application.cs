// Stand-in for the Unity engine: scene requests, the log, the screen and touch input. Not Unity's
// code. Scenes are not loaded here: LoadLevel records the scene asked for and restarts the level
// clock, and the host builds that scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		static readonly List<string> scenes = new List<string>();
		public static int targetFrameRate;
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get { return scenes.IndexOf(loadedLevelName); } }

		internal static void Record(string sceneName)
		{
			if (!scenes.Contains(sceneName)) scenes.Add(sceneName);
			loadedLevelName = sceneName;
			Engine.levelStart = Engine.time;
		}

		public static void LoadLevel(string sceneName) { Record(sceneName); }
		public static void LoadLevel(int index) { Record(scenes[index]); }

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
		public static void Quit() { Console.WriteLine("Quit"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static Resolution currentResolution = new Resolution { width = 1920, height = 1080 };
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
	}
}
