/*
 * Drives AdMob banners and interstitials through the Prime31 plugin, keeping banner state in three
 * flags that show calls and plugin callbacks update together. preLoadBanner requests a banner
 * once. receivedAdEvent marks it received and hides it at once if hideBannerWhenReceived is set.
 * failedToReceiveAdEvent clears both received and requested so the next show call can ask again.
 * showBanner only toggles a banner that has arrived, and an interstitial is shown only when the
 * plugin reports it ready; otherwise a new one is requested.
 */
using UnityEngine;

public class ADC_Admob : AdvertisementCompany 
{
	// https://developers.google.com/mobile-ads-sdk/docs/admob/fundamentals
	public const string testDevice01 = "YOUR_TEST_DEVICE_ID_01";
	public const string testDevice02 = "YOUR_TEST_DEVICE_ID_02";
	public const string testDevice03 = "YOUR_TEST_DEVICE_ID_03";
	
	private const string BANNER_ANDROID_ID = "YOUR_ADMOB_ANDROID_BANNER_ID";
	private const string INTERSTITIAL_ANDROID_ID = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
	
	private const string BANNER_IOS_ID = "YOUR_ADMOB_IOS_BANNER_ID";
	private const string INTERSTITIAL_IOS_ID = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";
	
	public bool hideBannerWhenReceived;
	
	/// <summary>
	/// isBannerRequested blocks repeat createBanner calls until a failure resets it; isBannerHidden
	/// mirrors the last hideBanner call, so repeated show or hide requests are skipped with a log.
	/// </summary>
	public bool isBannerRequested;
	public bool isBannerReceived;
	public bool isBannerHidden;
	
	/// <summary>
	/// Static, so every ADC_Admob instance shares it. Callbacks and preLoadInterstitial set it,
	/// while showInterstitial asks the plugin instead of reading it.
	/// </summary>
	public static bool isInterstitialReceived = false;

	public override void setUpInitialsAwake()
	{
		string[] testDevices = { testDevice01, testDevice02, testDevice03 };
		Prime31.AdMob.setTestDevices( testDevices );
	}
	
	public override void setUpPreloadsAwake()
	{
		preLoadInterstitial();
	}
	
	public override void showBanner(bool show)
	{
		if( show )
		{
			// With no banner received yet, a show request only calls preLoadBanner; what happens
			// on arrival is decided by receivedAdEvent.
			if ( !isBannerReceived )
			{
				preLoadBanner();
			}
			else
			{
			    if ( isBannerHidden )
				{
					log("Showing banner");
					
					Prime31.AdMob.hideBanner(false);
					isBannerHidden = false;
				}
				else
				{
					log("Banner is already showing");
				}	
			}
		}
		else
		{
			// Hide requests made before any banner arrives are dropped, so a banner that arrives
			// later is hidden only if hideBannerWhenReceived is set.
			if ( isBannerReceived )
			{
			    if ( !isBannerHidden )
				{
					log("Hiding banner");
					
					Prime31.AdMob.hideBanner(true);
					isBannerHidden = true;
				}
				else
				{
					log("Banner is already hidden");
				}	
			}
		}
	}
	
	public override void showInterstitial(bool show)
	{
		if( show ) 
		{
			if( Prime31.AdMob.isInterstitalReady() ) 
			{
				log("Displaying interstitial");
				Prime31.AdMob.displayInterstital();
			} 
			else 
			{
				log("Cannot show interstitial. Not ready");
				preLoadInterstitial();
			}
		}
	}
	
	public override void preLoadBanner()
	{
		// Example: after a request and before any callback, requested is true and received is
		// false, so a second call only logs; after failedToReceiveAdEvent both are false and the
		// next call requests again.
		if ( !isBannerReceived && !isBannerRequested )
		{
			log("Requesting banner");
			
			Prime31.AdMob.createBanner( BANNER_IOS_ID, BANNER_ANDROID_ID, Prime31.AdMobBanner.SmartBanner, Prime31.AdMobLocation.BottomCenter );			
			isBannerRequested = true;
		}
		else
		{
			log("Banner already received ( Response to request )");
		}
	}
	
	public override void preLoadInterstitial()
	{
		// Request interstitial if its not ready
	    if( !Prime31.AdMob.isInterstitalReady() ) 
		{
			log("Requesting interstitial");
			
			// Cleared before the request, so it stays false until interstitialReceivedAdEvent
			// reports success.
			isInterstitialReceived = false;
			Prime31.AdMob.requestInterstital( INTERSTITIAL_ANDROID_ID, INTERSTITIAL_IOS_ID );
		} 
		else 
		{
			isInterstitialReceived = true;
			log("Interstitial already received ( Response to request )");
		}
	}
	
	public override void destroyAllAds()
	{
		// Removes the banner through the plugin; none of the banner flags are changed here.
		Prime31.AdMob.destroyBanner();
	}
	
	public override void subscribeEvents()
	{
		// Register for AdMob Event so we can intercept and swithc banners if we need to
		Prime31.AdMob.receivedAdEvent += receivedAdEvent;
		Prime31.AdMob.failedToReceiveAdEvent += failedToReceiveAdEvent;
		
		Prime31.AdMob.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
		Prime31.AdMob.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdEvent;
	}
	
	public override void unSubscribeEvents()
	{
		Prime31.AdMob.receivedAdEvent -= receivedAdEvent;
		Prime31.AdMob.failedToReceiveAdEvent -= failedToReceiveAdEvent;
		
		Prime31.AdMob.interstitialReceivedAdEvent -= interstitialReceivedAdEvent;
		Prime31.AdMob.interstitialFailedToReceiveAdEvent -= interstitialFailedToReceiveAdEvent;
	}
	
	void receivedAdEvent()
	{
		log("bannerReceivedAdEvent");
		
		// isBannerRequested stays true, so preLoadBanner keeps declining new requests while a
		// banner is held.
		isBannerReceived = true;
		
		if( hideBannerWhenReceived )
		{
			Prime31.AdMob.hideBanner( true );
			isBannerHidden = true;
		}
	}

	void failedToReceiveAdEvent( string error )
	{
		log("bannerFailedToReceiveAdEvent: " + error);
		
		// Resetting both flags reopens preLoadBanner, so the next showBanner(true) retries the
		// request.
		isBannerReceived = false;
		
		isBannerRequested = false;
	}
		
	void interstitialReceivedAdEvent()
	{
		log("interstitialReceivedAdEvent");
		isInterstitialReceived = true;
	}
	
	void interstitialFailedToReceiveAdEvent( string error )
	{
	    log("interstitialFailedToReceiveAdEvent: " + error);
		isInterstitialReceived = false;
	}
}
