/*
 * Decides when ads appear, based on game flow. It listens for menu openings, game ends and
 * confirmed in-app purchases, and turns them into showAd and preload calls on
 * AdvertisementManager. Three counters pace the interstitials and videos. isActive is copied from
 * saved data at setup, cleared by a purchase, and gates every handler through isControllerActive.
 * The manager calls setUpInitials before subscribeEvents, so the first banner is requested before
 * any menu event is handled.
 */
using UnityEngine;

public class AdvertisementController : IndividualManagerController
{	
	/// <summary>
	/// Counted only while the controller is active and never reset here, so the modulo checks below
	/// fire on every fifth pause, every fifteenth home visit and every sixth game failure.
	/// </summary>
	public int pauseCount;
	public int gameFailCount;
	public int homeCount;

	// If app is open first time, any kind of interstitial like chart boost may be used at start
	public bool appOpenUsed;
	
	public override void setUpInitials()
	{
		// advertisementData has already been loaded by the manager's Awake before this runs.
		isActive = AdvertisementManager.Instance.advertisementData.isAdvertisementActive;

		if(!isActive)
		{
			log("No ads, advertisement controller is not active");
		}
		else
		{
			AdvertisementManager.Instance.showAd( Advertisements.Company.ADMOB, Advertisements.Type.BANNER, true );
		}
	}
	
	public override void subscribeEvents()
	{
		UI_Screen.onUIScreenOpened += handleonUIScreenOpened;
		UI_Screen.onUIScreenClosed += handleonUIScreenClosed;
		
		UI_Menu.onUIMenuOpened += handleonUIMenuOpened;
		
		GameEnd.onGameEnd += handleonGameEnd;
		
		// Plug in remove ad function to in-app purchase store
		InAppPurchaseStore.onInAppPurchaseConfirmed += removeAds;
	}
	
	public override void unSubscribeEvents()
	{
		UI_Screen.onUIScreenOpened -= handleonUIScreenOpened;
		UI_Screen.onUIScreenClosed -= handleonUIScreenClosed;
		
		UI_Menu.onUIMenuOpened -= handleonUIMenuOpened;
		
		GameEnd.onGameEnd -= handleonGameEnd;
		
		InAppPurchaseStore.onInAppPurchaseConfirmed -= removeAds;
	}
	
	/// <summary>
	/// Neither argument is checked, so any confirmed purchase removes ads permanently.
	/// </summary>
	public void removeAds( Stores.Store store, StoreItem_InAppPurchase item )
	{
		AdvertisementManager.Instance.removeAdsPermanent();
	}
	
	public void handleonUIScreenOpened(UI_Screens.Screen uiScreenType) {}
	public void handleonUIScreenClosed(UI_Screens.Screen uiScreenType) {}
	
	public void handleonUIMenuOpened(UI_Menus.Menu uiMenuType) 
	{	
		if( isControllerActive())
		{
			// Preloads run first on the home menu, so the interstitial, video and app wall can be
			// cached ahead of the paced show calls below.
			if( uiMenuType == UI_Menus.Menu.HOME )
			{
				AdvertisementManager.Instance.getAdvertisementCompany( Advertisements.Company.ADMOB ).preLoadInterstitial();
				AdvertisementManager.Instance.getAdvertisementCompany( Advertisements.Company.VIDEO_COMBO ).preLoadVideo();
				AdvertisementManager.Instance.getAdvertisementCompany( Advertisements.Company.CHARTBOOST ).preLoadAppWall();
			}
			
			if( uiMenuType == UI_Menus.Menu.HOME )
			{
				AdvertisementManager.Instance.showAd( Advertisements.Company.ADMOB, Advertisements.Type.BANNER, true );
			
				homeCount++;
				// Example: home visits 15, 30 and 45 request an interstitial; visits 1 to 14 only
				// show the banner.
				if( homeCount % 15 == 0 )
				{
					AdvertisementManager.Instance.showAd( Advertisements.Company.ADMOB, Advertisements.Type.INTERSTITIAL, true );
				}
			}
			
			if( uiMenuType == UI_Menus.Menu.PAUSE )
			{
				pauseCount++;
				// Example: pause menus 5 and 10 request an interstitial; the pauses in between
				// show nothing.
				if( pauseCount % 5 == 0 )
				{
					AdvertisementManager.Instance.showAd( Advertisements.Company.ADMOB, Advertisements.Type.INTERSTITIAL, true );
				}
			}
		}
	}
	
	public void handleonGameEnd(GameEnds.End gameEndType) 
	{	
		// Endings chosen by the user are not counted; every other ending increments gameFailCount.
		if( isControllerActive() && gameEndType != GameEnds.End.BY_USER)
		{
			gameFailCount++;
			
			// Example: counts 2, 4, 8 and 10 show an interstitial, 6 and 12 play a rewarded video
			// through VIDEO_COMBO, and odd counts show nothing.
			if( gameFailCount % 2 == 0 )
			{
				if( gameFailCount % 6 == 0 )
				{
					AdvertisementManager.Instance.showAd( Advertisements.Company.VIDEO_COMBO, Advertisements.Type.VIDEO, true );
				}
				else
				{
					AdvertisementManager.Instance.showAd( Advertisements.Company.ADMOB, Advertisements.Type.INTERSTITIAL, true );
				}
			}
		}
	}
	
	// Testing controll actions
	public bool isControllerActive()
	{
		if(isActive)
		{
			return true;
		}
		else
		{
			log("It is not active. Probably user bought remove ads.");
			return false;
		}
	}
	
	public void log( string info )
	{
		if(isLog)
		{
			MasterDebug.log( "AdvertisementController: " + info);
		}
	}
}
