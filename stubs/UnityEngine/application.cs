// A stand-in for the Unity engine, which does not run here: the application, stored preferences
// (held in memory), the log and the immediate-mode GUI, which keeps what it was asked to draw.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName = "";

		/// <summary>
		/// Ends the level loaded before, whose objects GameObject.Find no longer finds.
		/// </summary>
		public static void LoadLevel(string name)
		{
			GameObject.scene.Clear();
			loadedLevelName = name;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}

		public static void Save()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color;
		// What Label drew, with the skin's label font size at the time; the engine's side empties it each frame.
		public static readonly List<(string text, Rect position, int fontSize)> labels = new List<(string, Rect, int)>();

		public static void Label(Rect position, string text)
		{
			labels.Add((text, position, skin.label.fontSize));
		}
	}
}
