// Stand-in for the Chartboost ad plug-in (Prime31.Chartboost): a plain ad service. Each cache
// request fills at once and raises its event; a shown ad prints one line, and a shown rewarded
// video completes and raises its completion event.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class Chartboost
	{
		public const int REWARD = 1;

		public static event Action<string> didCacheInterstitialEvent;
		public static event Action<string, string> didFailToCacheInterstitialEvent;
		public static event Action<string, string> didFinishInterstitialEvent;
		public static event Action<string> didCacheMoreAppsEvent;
		public static event Action<string, string> didFailToCacheMoreAppsEvent;
		public static event Action<string, string> didFinishMoreAppsEvent;
		public static event Action<string> didCacheRewardedVideoEvent;
		public static event Action<string, string> didFailToLoadRewardedVideoEvent;
		public static event Action<string, string> didFinishRewardedVideoEvent;
		public static event Action<int> didCompleteRewardedVideoEvent;

		static readonly HashSet<string> videos = new HashSet<string>(), moreApps = new HashSet<string>();

		static Chartboost() { Engine.onUnload += () => { videos.Clear(); moreApps.Clear(); }; }

		/// <summary>
		/// Does nothing here; the real plug-in starts the Chartboost SDK with these ids and
		/// signatures.
		/// </summary>
		public static void init(string androidAppId, string androidSignature, string iosAppId, string iosSignature, bool shouldRequestInterstitialsInFirstSession) { }

		public static void cacheRewardedVideo(string location)
		{
			videos.Add(location);
			didCacheRewardedVideoEvent?.Invoke(location);
		}

		public static bool hasCachedRewardedVideo(string location) { return videos.Contains(location); }

		public static void showRewardedVideo(string location)
		{
			if (!videos.Remove(location)) return;
			Console.WriteLine("[ad] Chartboost rewarded video shown");
			// The amount is always REWARD here; the real event carries the reward set for the
			// video on the service's side.
			didCompleteRewardedVideoEvent?.Invoke(REWARD);
			didFinishRewardedVideoEvent?.Invoke(location, "closed");
		}

		public static void cacheMoreApps(string location)
		{
			moreApps.Add(location);
			didCacheMoreAppsEvent?.Invoke(location);
		}

		public static bool hasCachedMoreApps(string location) { return moreApps.Contains(location); }

		public static void showMoreApps(string location)
		{
			if (!moreApps.Remove(location)) return;
			Console.WriteLine("[ad] Chartboost app wall shown");
			didFinishMoreAppsEvent?.Invoke(location, "closed");
		}
	}
}
