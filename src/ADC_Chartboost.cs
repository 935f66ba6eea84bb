/*
 * Wraps the Prime31 Chartboost plugin as a rewarded-video and app-wall provider.
 * setUpInitialsAwake initialises the plugin with both platform credentials, except that the
 * Android pair is left out for the Amazon store. setUpPreloadsAwake then caches one rewarded video
 * and one more-apps wall. Every cache check, cache request and show call uses the same "None"
 * location string. Most plugin callbacks only log. The exceptions are the rewarded-video cache and
 * failure events, which set isVideoAdReceived, and the completion event, which credits the player
 * through earnReward.
 */
using UnityEngine;

public class ADC_Chartboost : AdvertisementVideoCompany 
{
	private const string ANDROID_APP_ID = "YOUR_CHARTBOOST_ANDROID_APP_ID";
	private const string ANDROID_APP_SIGNATURE = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";
	
	private const string IOS_APP_ID = "YOUR_CHARTBOOST_IOS_APP_ID";
	private const string IOS_APP_SIGNATURE = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
	
	private const string AMAZON_APP_ID = "";
	private const string AMAZON_APP_SIGNATURE = "";
	
	public override void setUpInitialsAwake()
	{
		if(AppInfo.Instance.store == Stores.Store.AMAZON_APPS)
		{
			// For the Amazon store the Android ID and signature are passed as string.Empty while
			// the iOS pair is kept. The trailing true is the same in both branches.
			Prime31.Chartboost.init(string.Empty, string.Empty, IOS_APP_ID, IOS_APP_SIGNATURE, true);
		}
		else
		{
			Prime31.Chartboost.init(ANDROID_APP_ID, ANDROID_APP_SIGNATURE, IOS_APP_ID, IOS_APP_SIGNATURE, true);
		}
	}
	
	public override void setUpPreloadsAwake()
	{
		preLoadVideo();
		preLoadAppWall();
	}
	
	public override void showVideo(bool show)
	{			
		if(show)
		{
			// Reads the plugin cache, not isVideoAdReceived. On a miss it starts caching, so a
			// later call can succeed once didCacheRewardedVideoEvent has fired.
			if( Prime31.Chartboost.hasCachedRewardedVideo( "None" ) )
			{
				log("Showing video");
				Prime31.Chartboost.showRewardedVideo( "None" ); 
			}
			else
			{
				log("There is no video ad avaliable");
				preLoadVideo();
			}
		}
	}

	public override void showAppWall(bool show)
	{
		if(show)
		{
			// The app wall has no readiness flag, so availability is read from the plugin each
			// time. A miss only starts caching and shows no notice to the user.
			if( Prime31.Chartboost.hasCachedMoreApps( "None" ) )
			{
				log("Showing app wall");
				Prime31.Chartboost.showMoreApps( "None" );
			}
			else
			{
				log("There is no app wall avaliable");
				preLoadAppWall();
			}
		}
	}
	
	public override void preLoadVideo()
	{
		// cacheRewardedVideo is called only when nothing is cached. Repeated calls, such as the
		// one earnReward makes after every reward, therefore only log.
		if(!Prime31.Chartboost.hasCachedRewardedVideo( "None" ))
		{
			log("Requesting video");			
			Prime31.Chartboost.cacheRewardedVideo( "None" );
		}
		else
		{
			log("Video ad ready to display ( Response to request )");			
		}
	}
	
	public override void preLoadAppWall()
	{
		// Same guard as preLoadVideo, applied to the more-apps cache under the same location.
		if(!Prime31.Chartboost.hasCachedMoreApps( "None" ))
		{
			log("Requesting app wall");		
			Prime31.Chartboost.cacheMoreApps( "None" );
		}
		else
		{
			log("App wall ready to display ( Response to request )");			
		}
	}

	/// <summary>
	/// Pays without any video; earnReward credits Prices.VIDEO_ADS whatever the argument.
	/// </summary>
	public override void triggerOnVideoRewardEarnedEventForTest()
	{
		// Can be used for testing
		earnReward(0);
	}
	
	public override void destroyAllAds()
	{
		
	}
	
	public override void subscribeEvents()
	{
		// The interstitial and more-apps handlers below only log; only the rewarded-video handlers
		// change state or pay.
		Prime31.Chartboost.didCacheInterstitialEvent += didCacheInterstitialEvent;
		Prime31.Chartboost.didFailToCacheInterstitialEvent += didFailToCacheInterstitialEvent;
		Prime31.Chartboost.didFinishInterstitialEvent += didFinishInterstitialEvent;

		Prime31.Chartboost.didCacheMoreAppsEvent += didCacheMoreAppsEvent;
		Prime31.Chartboost.didFailToCacheMoreAppsEvent += didFailToCacheMoreAppsEvent;
		Prime31.Chartboost.didFinishMoreAppsEvent += didFinishMoreAppsEvent;
		
		Prime31.Chartboost.didCacheRewardedVideoEvent += didCacheRewardedVideoEvent;
		Prime31.Chartboost.didFailToLoadRewardedVideoEvent += didFailToLoadRewardedVideoEvent;
		// didFinish only logs its reason; payment happens in didCompleteRewardedVideoEvent alone.
		Prime31.Chartboost.didFinishRewardedVideoEvent += didFinishRewardedVideoEvent;
		Prime31.Chartboost.didCompleteRewardedVideoEvent += didCompleteRewardedVideoEvent;
	}
	
	public override void unSubscribeEvents()
	{
		Prime31.Chartboost.didCacheInterstitialEvent -= didCacheInterstitialEvent;
		Prime31.Chartboost.didFailToCacheInterstitialEvent -= didFailToCacheInterstitialEvent;
		Prime31.Chartboost.didFinishInterstitialEvent -= didFinishInterstitialEvent;

		Prime31.Chartboost.didCacheMoreAppsEvent -= didCacheMoreAppsEvent;
		Prime31.Chartboost.didFailToCacheMoreAppsEvent -= didFailToCacheMoreAppsEvent;
		Prime31.Chartboost.didFinishMoreAppsEvent -= didFinishMoreAppsEvent;
		
		Prime31.Chartboost.didCacheRewardedVideoEvent -= didCacheRewardedVideoEvent;
		Prime31.Chartboost.didFailToLoadRewardedVideoEvent -= didFailToLoadRewardedVideoEvent;
		Prime31.Chartboost.didFinishRewardedVideoEvent -= didFinishRewardedVideoEvent;
		Prime31.Chartboost.didCompleteRewardedVideoEvent -= didCompleteRewardedVideoEvent;
	}
	
	// On Interstitial Ad
	void didCacheInterstitialEvent( string location )
	{
		log("didCacheInterstitialEvent: " + location);
	}

	void didFailToCacheInterstitialEvent( string location, string error )
	{
		log("didFailToCacheInterstitialEvent: " + location + ", error: " + error);
	}

	void didFinishInterstitialEvent( string location, string reason )
	{
		log("didFinishInterstitialEvent. Location: " + location + ", reason: " + reason);
	}
	
	// On App Wall
	void didCacheMoreAppsEvent( string location )
	{
		log("didCacheMoreAppsEvent: " + location);
	}

	void didFailToCacheMoreAppsEvent( string location, string error )
	{
		log("didFailToCacheMoreAppsEvent: " + location + ", error: " + error);
	}

	void didFinishMoreAppsEvent( string location, string reason )
	{
		log("didFinishMoreAppsEvent. Location: " + location + ", reason: " + reason);
	}
	
	// On Video Ad
	void didCacheRewardedVideoEvent( string location )
	{
		log("didCacheRewardedVideoEvent: " + location);
		// ADC_VideoCombo reads this flag to decide whether this provider can show a video now.
		isVideoAdReceived = true;
	}

	void didFailToLoadRewardedVideoEvent( string location, string error )
	{
		log("didFailToLoadRewardedVideoEvent: " + location + ", error: " + error);
		// A load failure marks the provider empty. Nothing retries here, so the next preLoadVideo
		// or showVideo call makes the new request.
		isVideoAdReceived = false;
	}

	void didFinishRewardedVideoEvent( string location, string reason )
	{
		log("didFinishRewardedVideoEvent. Location: " + location + ", reason: " + reason);
	}
	
	void didCompleteRewardedVideoEvent( int reward )
	{
	    log("didCompleteRewardedVideoEvent. Reward: " + reward);
		// The plugin's reward amount is logged, but earnReward credits Prices.VIDEO_ADS
		// regardless, so a reward of 5 pays the same as 0.
		earnReward(reward);
	}
}
