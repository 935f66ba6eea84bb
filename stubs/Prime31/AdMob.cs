// Stand-in for the AdMob ad plug-in (Prime31.AdMob): a plain ad service. Each request fills at
// once and raises its event; a shown ad prints one line saying what is shown.
using System;
using UnityEngine;

namespace Prime31
{
	public enum AdMobBanner { SmartBanner }
	public enum AdMobLocation { BottomCenter }

	public static class AdMob
	{
		public static event Action receivedAdEvent;
		public static event Action<string> failedToReceiveAdEvent;
		public static event Action interstitialReceivedAdEvent;
		public static event Action<string> interstitialFailedToReceiveAdEvent;

		static bool bannerShown, interstitialReady;

		static AdMob() { Engine.onUnload += () => { bannerShown = interstitialReady = false; }; }

		/// <summary>
		/// Ignores the ids here; the real plug-in hands them to the Google Mobile Ads SDK so that
		/// those devices get test ads.
		/// </summary>
		public static void setTestDevices(string[] testDevices) { }

		public static void createBanner(string iosId, string androidId, AdMobBanner type, AdMobLocation location)
		{
			bannerShown = true;
			Console.WriteLine("[ad] AdMob banner shown (" + location + ")");
			receivedAdEvent?.Invoke();
		}

		public static void hideBanner(bool hide)
		{
			if (bannerShown == !hide) return;
			bannerShown = !hide;
			Console.WriteLine(hide ? "[ad] AdMob banner hidden" : "[ad] AdMob banner shown");
		}

		public static void destroyBanner()
		{
			if (bannerShown) Console.WriteLine("[ad] AdMob banner removed");
			bannerShown = false;
		}

		public static void requestInterstital(string androidId, string iosId)
		{
			interstitialReady = true;
			interstitialReceivedAdEvent?.Invoke();
		}

		public static bool isInterstitalReady() { return interstitialReady; }

		public static void displayInterstital()
		{
			if (!interstitialReady) return;
			interstitialReady = false;
			Console.WriteLine("[ad] AdMob interstitial shown");
		}
	}
}
