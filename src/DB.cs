/*
 * Every load checks isExist first, so a missing key goes through notFound, which can log it,
 * rather than through the default argument of the PlayerPrefs getter. Saves write straight to
 * PlayerPrefs with no check. A saved dictionary is rebuilt entry by entry. For example, {1:"a",
 * 2:"b"} becomes "1=a\n2=b\n", and loading it gives the same pairs back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// The game's storage over PlayerPrefs. Every load returns the given default when its key is
/// absent. A dictionary is stored as one text of "key=value" entries separated by new lines.
/// </summary>
public static class DB
{
	/// <summary>
	/// Logging needs both this switch and MasterDebug.isLog to be on.
	/// </summary>
	public static bool isLog = false;

	public static bool isExist(string key)
	{
		return PlayerPrefs.HasKey(key);
	}

	/// <summary>
	/// Removes every PlayerPrefs key, so each later load returns its default.
	/// </summary>
	public static void deleteAll()
	{
		PlayerPrefs.DeleteAll();
		log("Database deleted");
	}

	public static int loadDataInt(string key, int defaultValue, bool isLogged)
	{
		if (!isExist(key)) return notFound(key, defaultValue, isLogged);
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static float loadDataFloat(string key, float defaultValue, bool isLogged)
	{
		if (!isExist(key)) return notFound(key, defaultValue, isLogged);
		return PlayerPrefs.GetFloat(key, defaultValue);
	}

	public static bool loadDataBool(string key, bool defaultValue, bool isLogged)
	{
		if (!isExist(key)) return notFound(key, defaultValue, isLogged);
		// The key exists here, so the default is never used; a stored 1 reads as true and any
		// other int as false.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	public static string loadDataString(string key, string defaultValue, bool isLogged)
	{
		if (!isExist(key)) return notFound(key, defaultValue, isLogged);
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static Dictionary<K,V> loadDataDictionary<K,V>(string key, Dictionary<K,V> defaultValue, bool isLogged)
	{
		if (!isExist(key)) return notFound(key, defaultValue, isLogged);

		Dictionary<K,V> dictionary = new Dictionary<K,V>();
		// RemoveEmptyEntries drops the trailing empty piece after the last new line, and an empty
		// saved text loads as an empty dictionary. A key or value that contains a new line is
		// split across entries.
		foreach (string entry in PlayerPrefs.GetString(key).Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries))
		{
			// The last '=' is the split point, so a key may contain '=' but a value may not. An
			// entry with no '=' gives -1 here, and Substring then throws.
			int separator = entry.LastIndexOf('=');
			// A key that repeats keeps the value of its last entry.
			dictionary[(K)Convert.ChangeType(entry.Substring(0, separator), typeof(K), CultureInfo.InvariantCulture)] =
				(V)Convert.ChangeType(entry.Substring(separator + 1), typeof(V), CultureInfo.InvariantCulture);
		}
		return dictionary;
	}

	public static void saveDataInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void saveDataFloat(string key, float value)
	{
		PlayerPrefs.SetFloat(key, value);
	}

	public static void saveDataBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static void saveDataString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static void saveDataDictionary<K,V>(string key, Dictionary<K,V> dictionary)
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		foreach (KeyValuePair<K,V> item in dictionary)
		{
			text.Append(Convert.ToString(item.Key, CultureInfo.InvariantCulture)).Append('=')
				.Append(Convert.ToString(item.Value, CultureInfo.InvariantCulture)).Append('\n');
		}
		PlayerPrefs.SetString(key, text.ToString());
	}

	/// <summary>
	/// The default is returned as given, not copied, so a default dictionary is handed back as the
	/// same instance.
	/// </summary>
	private static T notFound<T>(string key, T defaultValue, bool isLogged)
	{
		if (isLogged) log("No saved value for " + key + ", using default: " + defaultValue);
		return defaultValue;
	}

	private static void log(string info) { if (isLog) MasterDebug.log("DB: " + info); }
}
