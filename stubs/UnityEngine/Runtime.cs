// Stand-in for the Unity engine: time, screen, input, log, scene loading, saved preferences,
// random numbers and the yield instructions of coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		/// <summary>
		/// Always 800 by 480 here, whatever the display; Unity reports the real screen or window
		/// size.
		/// </summary>
		public static int width
		{
			get { return 800; }
		}

		public static int height
		{
			get { return 480; }
		}
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		/// <summary>True during the frame after the host released the key.</summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return released.Contains(key);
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
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run gives the same numbers until InitState is called; Unity
		/// seeds from a varying value at startup.
		/// </summary>
		static System.Random generator = new System.Random(0);

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>An int from min up to but not including max.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			// Max itself never comes out here, since NextDouble stays below 1; Unity's float Range
			// can return max.
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal object wait;
		internal int resumeFrame;
		internal float resumeTime;
		internal bool done;
	}

	/// <summary>A scene load in progress: it holds at 0.9 until activation is allowed.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal int level;
		public bool allowSceneActivation = true;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		internal static int pendingLevel = -1;
		internal static AsyncOperation pendingAsync;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			pendingAsync = new AsyncOperation { level = Host.SceneIndex(name) };
			return pendingAsync;
		}
	}

	/// <summary>Saved values, in memory; Save writes them to the file the host chose.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void Save()
		{
			if (path == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add(pair.Key + "\t" + (pair.Value is int ? "i" : "f") + "\t" + ((IFormattable)pair.Value).ToString(null, CultureInfo.InvariantCulture));
			File.WriteAllLines(path, lines);
		}

		internal static void Load(string file)
		{
			path = file;
			values.Clear();
			if (file == null || !File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3)
					values[parts[0]] = parts[1] == "i" ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture) : float.Parse(parts[2], CultureInfo.InvariantCulture);
			}
		}
	}
}
