// Stand-in for Unity's static services (Time, Input, Screen, Application, Debug, GUI, Resources,
// Random, PlayerPrefs, Handheld), the yield instructions and SceneManager: only what src calls.
// PlayerPrefs is kept in a file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)Host.time; } }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		/// <summary>Marks a key pressed for the next frame (the host's keyboard).</summary>
		public static void Press(KeyCode key) { down.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		internal static void EndFrame() { down.Clear(); }
		internal static void Clear() { down.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Handheld
	{
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public static class Application
	{
		public static string persistentDataPath = "";
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Host.LoadScene(name); }
		public static void Quit() { Host.quitRequested = true; }
	}

	public static class Debug
	{
		/// <summary>Everything logged, oldest first; Play shows errors only.</summary>
		public static readonly List<string> messages = new List<string>();
		/// <summary>Who is told of each error; one listener, so a new session replaces the last.</summary>
		public static Action<string> onError;
		public static void Log(object message) { messages.Add(Convert.ToString(message)); }
		public static void LogError(object message) { messages.Add("error: " + message); onError?.Invoke(Convert.ToString(message)); }
	}

	public static class GUI
	{
		/// <summary>The label of the button being pressed while OnGUI runs, if any.</summary>
		public static string pressed;
		public static readonly List<string> shown = new List<string>();
		public static bool Button(Rect position, string text) { shown.Add(text); return text == pressed; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Host.Resource(path); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string[]> values = new Dictionary<string, string[]>();
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Reload()
		{
			values = File.Exists(FilePath)
				? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
				: new Dictionary<string, string[]>();
		}
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}
		public static IEnumerable<string> Keys { get { return values.Keys.OrderBy(k => k, StringComparer.Ordinal); } }
		/// <summary>The saved value as text, or null.</summary>
		public static string Show(string key) { return values.TryGetValue(key, out string[] v) ? v[1] : null; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void SetInt(string key, int value) { values[key] = new[] { "int", value.ToString() }; }
		public static void SetFloat(string key, float value) { values[key] = new[] { "float", value.ToString("R", System.Globalization.CultureInfo.InvariantCulture) }; }
		public static void SetString(string key, string value) { values[key] = new[] { "string", value }; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out string[] v) && v[0] == "int" ? int.Parse(v[1]) : defaultValue;
		}
		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out string[] v) && v[0] == "float" ? float.Parse(v[1], System.Globalization.CultureInfo.InvariantCulture) : 0f;
		}
		public static string GetString(string key)
		{
			return values.TryGetValue(key, out string[] v) && v[0] == "string" ? v[1] : "";
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}
	public class WaitForEndOfFrame { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Host.LoadScene(sceneName); }
	}
}

namespace UnityEngine.UI
{
	/// <summary>Unity's UI text; the scripts import the namespace but use NGUI.</summary>
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>Apple's Game Center; imported by NewSoundController and unused.</summary>
	public class GameCenterPlatform { }
}
