/*
 * Base component for every ad network. It holds the company tag used for lookup, an eligibility
 * flag, an active switch and logging, and it declares empty virtual hooks that subclasses override
 * for setup, event wiring, showing and preloading. showAd is the entry point callers use: it
 * routes an ad type to the matching show method, but only while isActive is true. Rewards go out
 * through broadcastOnVideoRewardEarned, which raises one static event shared by all companies and
 * tags it with the sender's company.
 */
using UnityEngine;
using System;

public class AdvertisementCompany : MonoBehaviour, IEligible
{
	public Eligibility eligibility;
	public bool eligible;

	public Advertisements.Company company;
	public delegate void AdvertisementCompanyVideoReward(Advertisements.Company company);
	/// <summary>
	/// Static, so all company instances share one subscriber list; listeners tell the sources apart
	/// by the Company argument.
	/// </summary>
	public static event AdvertisementCompanyVideoReward onVideoRewardEarned;
	
	public bool isLog = true;
	public bool isActive = true;
	
	public bool isEligible()
	{
		return eligible;
	}
	
	public void checkEligibility()
	{
		// Uses the runtime type name, so a subclass such as ADC_Admob is checked under its own
		// class name. The result is stored in eligible; showAd does not consult it.
		eligible = eligibility.isEligible(GetType().ToString());
	}
	
	/// <summary>
	/// AdvertisementManager's Awake calls these per company in this order: checkEligibility,
	/// subscribeEvents, setUpInitialsAwake, setUpPreloadsAwake. The AfterOnEnable and Start hooks
	/// run later, from OnEnable and Start.
	/// </summary>
	public virtual void setUpInitialsAwake() { }
	public virtual void setUpPreloadsAwake() { }
	
	public virtual void subscribeEvents() { }
	public virtual void unSubscribeEvents() { }
	
	
	public virtual void setUpPreloadsAfterOnEnable() { }
	public virtual void setUpInitialsStart() { }
	public virtual void setUpPreloadsStart() { }
	
	public void showAd( Advertisements.Type type, bool show )
	{
		log("Show ad ( " + type.ToString() + " ), Bool: " + show.ToString());
		
		if(isActive)
		{
			// NONE and any type without a case do nothing. The show flag is passed through
			// unchanged, so false asks the subclass to hide, or to do nothing where it has no hide
			// action.
			switch( type )
			{
			case Advertisements.Type.BANNER:
				showBanner(show);
				break;
			case Advertisements.Type.INTERSTITIAL:
				showInterstitial(show);
				break;
			case Advertisements.Type.VIDEO:
				showVideo(show);
				break;
			case Advertisements.Type.APP_WALL:
				showAppWall(show);
				break;
			default:
				break;
			}
		}
		else
		{
			log("is not active");
		}
	}
	
	public virtual void showBanner(bool show) {}
	public virtual void preLoadBanner() {}

	public virtual void showInterstitial(bool show) {}
	public virtual void preLoadInterstitial() {}
	
	public virtual void showVideo(bool show) {}
	public virtual void preLoadVideo() {}
	
	public virtual void showAppWall(bool show) {}
	public virtual void preLoadAppWall() {}

	public virtual void destroyAllAds() {}
	
	
	public void broadcastOnVideoRewardEarned()
	{
		// Without this null check the raise would throw when nothing is subscribed.
		if (onVideoRewardEarned != null)
		{
			onVideoRewardEarned(company);
		}
	}	

	public virtual void triggerOnVideoRewardEarnedEventForTest() {}
	
	// Testing controll actions
	public bool isManagerActive()
	{
		if(isActive)
		{
			return true;
		}
		else
		{
			log("Manager is not active.");
			return false;
		}
	}
	
	protected void log(string info)
	{
		if(isLog)
		{
			MasterDebug.log( "AdvertisementCompany ( " + company.ToString() + " ): " + info);
		}
	}
}
