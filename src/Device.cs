using UnityEngine;

/// <summary>
/// What device the game runs on, from the platform and the screen.
/// </summary>
public static class Device
{
	public static bool isDeviceIos()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer;
	}

	public static bool isDeviceAndroid()
	{
		return Application.platform == RuntimePlatform.Android;
	}

	/// <summary>
	/// Width over height, for example 1136x640 gives 1.78.
	/// </summary>
	public static float getResolutionScale()
	{
		return (float)Screen.width / Screen.height;
	}
}
