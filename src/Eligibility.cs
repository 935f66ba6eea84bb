/*
 * Decides whether a feature may run on the current device and store, and logs the reason under the
 * caller's name. A platform flag and the flag for the matching store must both be set. An Android
 * store other than Google Play or Amazon counts as eligible. The test flag forces a true result
 * unless the app state is PUBLISH, in which case the flag is cleared on the component.
 */
using UnityEngine;

public class Eligibility : MonoBehaviour
{	
	private string classNameForDebug;
	
	public bool isTest;

	public bool isPlatformAndroidEligible = true;
	public bool isPlatformIOSEligible = true;
	
	public bool isStoreAppleEligible = true;
	public bool isStoreGoogleEligible = true;
	public bool isStoreAmazonEligible = true;
	
	public bool isEligible(string classNameForDebug)
	{
		bool isEligible = false;
		// Stored on the component so that log, which takes only a message, can prefix each line;
		// the last caller's name is the one used.
		this.classNameForDebug = classNameForDebug;
		
		// IOS
		if(isPlatformIOSEligible && Device.isDeviceIos())
		{
			log("Device is iOS, checking store...");
			
			// APPLE STORE
			if (AppInfo.Instance.store == Stores.Store.APP_STORE)
			{
				if (isStoreAppleEligible) isEligible = true;
				else
				{
					log("Device is iOS, Store is " + AppInfo.Instance.store.ToString() + 
					    ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString());
				}
			}
			else
			{
				log("Store is set to: " + AppInfo.Instance.store.ToString());
			}
		}

		// ANDROID
		if(isPlatformAndroidEligible && Device.isDeviceAndroid())
		{
			log("Device is Android, checking store...");

			// GOOGLE PLAY
			if (AppInfo.Instance.store == Stores.Store.GOOGLE_PLAY)
			{
				if (isStoreGoogleEligible) isEligible = true;
				else
				{
					log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + 
					    ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString());
				}
			}
			else if (AppInfo.Instance.store == Stores.Store.AMAZON_APPS)
			{
				if (isStoreAmazonEligible) isEligible = true;
				else
				{
					log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + 
					    ", but developer decided this will not be used in " + AppInfo.Instance.store.ToString());
				}
			}
			else
			{
				// Every Android store other than Google Play and Amazon reaches this branch and is
				// eligible, whatever the three store flags say.
				log("Device is Android, Store is " + AppInfo.Instance.store.ToString() + "This store is not checked, acting due to Google Play, it is eligible");
				isEligible = true;	
			}
		}
		
		// TEST
		if(AppInfo.Instance.state == AppStates.State.PUBLISH)
		{
			log("State is Publish, Turning off Test Mode ( isTest )");
			// The field itself is cleared, so later calls keep test mode off even if the state is
			// no longer PUBLISH.
			isTest = false;	
		}
		else if(isTest)
		{
			log("TEST MODE ON");
			// Test mode overrides the platform and store checks above, so the result is true even
			// when none of them passed.
			isEligible = true;
		}
		
		return isEligible;
	}
	
	void log(string info){Debug.Log("Eligibility ( " + classNameForDebug + " ): " + info);}
}
