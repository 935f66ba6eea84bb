using UnityEngine;

/// <summary>
/// The game's log. Plain entries print while isLog is on, important ones while isLogImportant is on.
/// </summary>
public static class MasterDebug
{
	public static bool isLog = true;
	public static bool isLogImportant = true;

	public static void log(string info)
	{
		log(info, false);
	}

	public static void log(string info, bool isImportant)
	{
		if(isImportant ? isLogImportant : isLog) Debug.Log(info);
	}

	public static void setLogs(bool isLog, bool isLogImportant)
	{
		MasterDebug.isLog = isLog;
		MasterDebug.isLogImportant = isLogImportant;
	}
}
