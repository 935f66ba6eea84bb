// Stand-in for the AdColony ad plug-in: a plain ad service. Configuring a zone fills it and
// raises the availability event; a shown video prints one line and finishes as shown.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_was_shown);
	public delegate void AdAvailabilityChangeDelegate(bool available, string zone);

	public static VideoFinishedDelegate OnVideoFinished;
	public static event AdAvailabilityChangeDelegate OnAdAvailabilityChange;

	static readonly HashSet<string> zones = new HashSet<string>();

	static AdColony() { Engine.onUnload += () => zones.Clear(); }

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		foreach (string zone in zoneIds)
		{
			zones.Add(zone);
			OnAdAvailabilityChange?.Invoke(true, zone);
		}
	}

	public static bool IsVideoAvailable(string zoneId) { return zones.Contains(zoneId); }

	/// <summary>Videos refill by themselves, so the zone stays available after a show.</summary>
	public static bool ShowVideoAd(string zoneId)
	{
		if (!zones.Contains(zoneId)) return false;
		Console.WriteLine("[ad] AdColony video shown");
		OnVideoFinished?.Invoke(true);
		return true;
	}
}
