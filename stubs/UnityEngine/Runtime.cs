// Stand-in for the game engine's runtime services: Time, Screen, Application, Debug and
// PlayerPrefs (kept in a file under Application.persistentDataPath, so saved data survives a
// restart).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed numbers here; Unity reports the real size of the game window or screen.
		/// </summary>
		public static int width = 1136;
		public static int height = 640;
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		/// <summary>
		/// A folder under the working directory here, where Unity picks a per-user folder named for
		/// the company and product.
		/// </summary>
		public static string persistentDataPath = Path.Combine(Environment.CurrentDirectory, "savedata");
		/// <summary>Opening an address prints it.</summary>
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
	}

	public static class Debug
	{
		public static bool enabled = true;
		public static void Log(object message) { if (enabled) Console.Error.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;
		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> store
		{
			get
			{
				if (values == null || loadedFrom != file)
				{
					values = new Dictionary<string, string>();
					loadedFrom = file;
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[unescape(line.Substring(0, tab))] = unescape(line.Substring(tab + 1));
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); Save(); }
		/// <summary>
		/// Each setter writes the file at once here; Unity holds changes in memory until Save or a
		/// normal quit.
		/// </summary>
		public static void SetString(string key, string value) { store[key] = "s" + value; Save(); }
		public static void SetInt(string key, int value) { store[key] = "i" + value; Save(); }
		public static void SetFloat(string key, float value) { store[key] = "f" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); Save(); }
		public static string GetString(string key, string defaultValue = "") { return get(key, 's') ?? defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { string v = get(key, 'i'); return v == null ? defaultValue : int.Parse(v); }
		public static float GetFloat(string key, float defaultValue = 0) { string v = get(key, 'f'); return v == null ? defaultValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); }

		static string get(string key, char type)
		{
			return store.TryGetValue(key, out string v) && v.Length > 0 && v[0] == type ? v.Substring(1) : null;
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, store.Select(p => escape(p.Key) + "\t" + escape(p.Value)));
		}

		static string escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i]); }
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}
}
