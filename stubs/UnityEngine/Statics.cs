// Stand-in for the Unity engine: the static services the scripts call (application, time,
// input, screen, saved preferences, resources, random numbers, device information).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer = 13, Android = 11 }

	public enum KeyCode { A = 97, D = 100, S = 115, W = 119, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum iPhoneGeneration { Unknown, iPhone4 = 8, iPodTouch4Gen = 9, iPad1Gen = 7 }

	public enum CollisionFlags { None = 0, Below = 4 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so nothing adds the required component, which Unity does when the
		/// script is added.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class AsyncOperation : YieldInstruction
	{
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string loadedLevelName { get; internal set; }

		public static RuntimePlatform platform { get { return Engine.Android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer; } }

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480 here, where Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }

		/// <summary>
		/// Always empty in this stub. Unity lists the current frame's touches.
		/// </summary>
		public static Touch[] touches { get { return new Touch[0]; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			return Engine.resources.TryGetValue(path, out asset) ? asset : null;
		}

		/// <summary>
		/// Nothing is unloaded here; the returned operation does nothing.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int seed { set { random = new System.Random(value); } }

		/// <summary>The max is excluded, as in Unity (unless min == max).</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

		/// <summary>
		/// Unity includes max in the float range. Here NextDouble stays below 1, so max itself is
		/// never returned unless min equals max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;
		public const float Deg2Rad = 0.01745329f;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Engine.Android ? "Android OS (stand-in)" : "Linux (stand-in)"; } }
		public static string deviceModel { get { return "stand-in"; } }
		public static string processorType { get { return "stand-in"; } }
		public static int systemMemorySize { get { return 1024; } }
		public static int graphicsMemorySize { get { return 256; } }
		public static int graphicsShaderLevel { get { return 20; } }
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken;
		public static iPhoneGeneration generation { get { return iPhoneGeneration.Unknown; } }
	}

	/// <summary>Kept in a plain key=value text file, so saves last between runs.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			dirty = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				int eq = line.IndexOf('=');
				if (eq < 2) continue;
				string key = Unescape(line.Substring(2, eq - 2));
				string value = line.Substring(eq + 1);
				if (line[0] == 'i') values[key] = int.Parse(value);
				else values[key] = Unescape(value);
			}
		}

		internal static void Flush()
		{
			if (!dirty || file == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				bool isInt = kv.Value is int;
				sb.Append(isInt ? "i " : "s ").Append(Escape(kv.Key)).Append('=');
				sb.Append(isInt ? kv.Value.ToString() : Escape((string)kv.Value)).Append('\n');
			}
			File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
			dirty = false;
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("=", "\\e"); }

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 'n' ? '\n' : c == 'e' ? '=' : c);
			}
			return sb.ToString();
		}

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty;
		}

		public static void SetInt(string key, int value) { values[key] = value; dirty = true; }

		public static void SetString(string key, string value) { values[key] = value ?? string.Empty; dirty = true; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void Save() { Flush(); }
	}
}
