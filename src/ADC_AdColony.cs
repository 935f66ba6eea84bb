/*
 * Wraps the AdColony plugin as a rewarded-video provider. On awake it picks a store string, app ID
 * and zone ID for the configured store, passes them to AdColony.Configure, and installs
 * OnVideoFinished as the plugin's finish callback. Availability reports from the plugin reach
 * OnAdVideoReceived, which copies them into isVideoAdReceived so ADC_VideoCombo can check
 * readiness. showVideo plays only when the zone reports a video. A completed view pays through
 * earnReward, and an uncompleted one shows a notice.
 */
using UnityEngine;

public class ADC_AdColony : AdvertisementVideoCompany
{
	private const string ANDROID_APP_ID = "YOUR_ADCOLONY_ANDROID_APP_ID";
	private const string ANDROID_APP_ZONE_ID = "YOUR_ADCOLONY_ANDROID_ZONE_ID";
	
	private const string ANDROID_AMAZON_APP_ID = "";
	private const string ANDROID_AMAZON_APP_ZONE_ID = "";
	
	private const string IOS_APP_ID = "YOUR_ADCOLONY_IOS_APP_ID";
	private const string IOS_APP_ZONE_ID = "YOUR_ADCOLONY_IOS_ZONE_ID";

	/// <summary>
	/// Filled by setUpInitialsAwake and read by showVideo; currentZoneId is the zone that is both
	/// checked and played, so it has to be set before any show call.
	/// </summary>
	string currentStore = string.Empty;
	string currentAppId = string.Empty;
	string currentZoneId = string.Empty;
	
	public override void setUpInitialsAwake()
	{
		// This is an assignment rather than +=, so this instance replaces whatever finish handler
		// the plugin held before.
		AdColony.OnVideoFinished = OnVideoFinished;
		
		if(AppInfo.Instance.store == Stores.Store.APP_STORE)
		{
			currentStore = "version:1.0,store:google"; // Ad Colony is using same setting as android, as android is more dominant OS
			log( "Store setting is: " +  currentStore + ", This is IOS, store:google will be ignored" );

			currentAppId = IOS_APP_ID;
			log( "Current zone id is: " + currentAppId  );
			
			currentZoneId = IOS_APP_ZONE_ID;
			log( "Current zone id is: " +  currentZoneId );
		}
		else if (AppInfo.Instance.store == Stores.Store.GOOGLE_PLAY)
		{
			currentStore = "version:1.0,store:google";
			log( "Store setting is: " +  currentStore );
			
			currentAppId = ANDROID_APP_ID;
			log( "Current zone id is: " + currentAppId  );
			
			currentZoneId = ANDROID_APP_ZONE_ID;
			log( "Current zone id is: " +  currentZoneId );
		}
		else if (AppInfo.Instance.store == Stores.Store.AMAZON_APPS)
		{
			currentStore = "version:1.0,store:amazon";
			log( "Store setting is: " +  currentStore );
			
			currentAppId = string.Empty;
			log( "Current zone id is: " + currentAppId  );
			
			currentZoneId = string.Empty;
			log( "Current zone id is: " +  currentZoneId );
		}
		else
		{
			// With no matching store, all three strings keep their string.Empty starting values,
			// and Configure below still runs with them.
			log( "Cannot find store ( did you foget App.Store setting ? ), and set Store, App ID, Zone ID for Ad Colony" );
		}
		
		AdColony.Configure( 
		  currentStore,
		  currentAppId,
		  currentZoneId );
	}
	
	public override void setUpPreloadsAwake()
	{
		preLoadVideo();
	}
	
	public override void showVideo(bool show)
	{			
		if(show)
		{
			// Asks the plugin directly instead of reading isVideoAdReceived. When nothing is
			// ready, preLoadVideo only logs, so a later attempt depends on the plugin's own
			// loading.
			if( AdColony.IsVideoAvailable( currentZoneId ) )
			{
				log("Showing video");
				AdColony.ShowVideoAd( currentZoneId );				
			}
			else
			{
				log("There is no video ad avaliable");
				preLoadVideo();
			}
		}
	}
	
	public override void preLoadVideo()
	{
		log("Requesting video: AdColony does not have manual cache feature");
	}
	
	/// <summary>
	/// Pays without playing anything; earnReward adds Prices.VIDEO_ADS whatever its argument, so
	/// passing 0 still credits the full amount.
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
		// Must be paired with unSubscribeEvents, which AdvertisementManager calls on destroy;
		// subscribing twice without it would run the handler twice per change.
		AdColony.OnAdAvailabilityChange += OnAdVideoReceived;
	}
	
	public override void unSubscribeEvents()
	{
		AdColony.OnAdAvailabilityChange -= OnAdVideoReceived;
	}
	
	/// <summary>
	/// ad_was_shown true pays through earnReward, which then calls preLoadVideo again; false shows
	/// the "did not finish" notice and pays nothing.
	/// </summary>
	void OnVideoFinished(bool ad_was_shown)
	{
		log("On Video Finished");
		if(ad_was_shown)
		{
			earnReward(0);			
		}
		else
		{
			notifyVideoNotFinished();
		}
	}
	
	public void OnAdVideoReceived( bool available, string zone )
	{
		// The zone is only logged and not compared with currentZoneId, so the flag follows the
		// latest report for any zone.
		log("On Video Ad Availibity Changed: " + available + ", ( Zone: " + zone + " )");
		
		isVideoAdReceived = available;
	}

}
