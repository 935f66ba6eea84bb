/*
 * Keeps one persistent ad manager and builds its list of ad companies from the children of
 * companiesParentObjectUsed. If eligible, Awake loads saved data and then wires each company
 * (eligibility, events, init, preload) before setting up the controller. OnEnable and Start later
 * forward their hooks to the same list. Callers reach a company by its enum tag through
 * getAdvertisementCompany or showAd. removeAdsPermanent switches ads off in both the controller
 * and the saved data, then persists the change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AdvertisementManager : IndividualManager 
{	
	public AdvertisementData advertisementData;
	public AdvertisementController advertisementController;
	
	public GameObject companiesParentObjectUsed;
	public List<AdvertisementCompany> advertisementCompanyList;
	
	private static AdvertisementManager instance;
	
	public static AdvertisementManager Instance
	{
		get
		{
			// Finds an existing manager in the scene, or else creates one on a new persistent
			// object. AddComponent runs Awake at once while instance is still null, so the new
			// component registers itself there.
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(AdvertisementManager)) as AdvertisementManager;
				
				if (instance == null)
				{
					GameObject obj = new GameObject("AdvertisementManager");
					DontDestroyOnLoad(obj);
					instance = obj.AddComponent<AdvertisementManager>();
				}
			}
			
			return instance;
		}
	}
	
	void Awake()
	{
		// A second manager, for example one in a reloaded scene, destroys its own GameObject and
		// returns before loading data or wiring companies.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		
		loadData();
		checkEligibility();
		
		if(isEligible())
		{
			setUpAwake();
		}
	}

	void OnEnable()
	{
		if(isEligible())
		{
			setUpOnEnable();
		}
	}

	void OnDisable()
	{
		if(isEligible())
		{
			setUpOnDisable();
		}
	}
	
	void OnDestroy()
	{
		if(isEligible())
		{
			// Undoes the subscriptions made in setUpAwake, companies first and then the
			// controller, in the same order they were added.
			for( int a = 0; a < advertisementCompanyList.Count; a++)
			{
				advertisementCompanyList[a].unSubscribeEvents();
			}
			advertisementController.unSubscribeEvents();
		}
	}
	
	void Start()
	{
		if(isEligible())
		{
			setUpStart();
		}
	}

	void setUpAwake()
	{		
		advertisementCompanyList = new List<AdvertisementCompany>();
		
		// Only direct children are scanned, and children without an AdvertisementCompany are
		// skipped. List order follows the hierarchy, which decides which company
		// getAdvertisementCompany returns when two share a tag.
		for( int a = 0; a < companiesParentObjectUsed.transform.childCount; a++ )
		{
				AdvertisementCompany adCompany = companiesParentObjectUsed.transform.GetChild(a).GetComponent<AdvertisementCompany>();
				
				if( adCompany != null )
				{
				
					// The eligibility result is not checked here, so every company found is wired.
					adCompany.checkEligibility();
					adCompany.subscribeEvents();
					
					adCompany.setUpInitialsAwake();
					
					adCompany.setUpPreloadsAwake();
					// All companies are stored here and can be found by searching company
					advertisementCompanyList.Add( adCompany );
				}
		}
		
		// setUpInitials may request a banner through showAd, so it runs only after every company
		// is in the list.
		advertisementController.setUpInitials();
		advertisementController.subscribeEvents();

	}
	
	void setUpOnEnable()
	{
		for( int a = 0; a < advertisementCompanyList.Count; a++)
		{
			advertisementCompanyList[a].setUpPreloadsAfterOnEnable();
		}
	}
	
	void setUpOnDisable()
	{
	}
	
	void setUpStart()
	{
		for( int a = 0; a < advertisementCompanyList.Count; a++)
		{
			advertisementCompanyList[a].setUpInitialsStart();
			advertisementCompanyList[a].setUpPreloadsStart();
		}
	}

	public void showAd( Advertisements.Company company, Advertisements.Type type, bool show )
	{
		if(isEligible())
		{
			AdvertisementCompany adComp = getAdvertisementCompany( company );
			 
			if( adComp != null )
			{ 
				adComp.showAd( type, show );
			}
		}
	}
	
	public void destroyAllAds()
	{
		for( int a = 0; a < advertisementCompanyList.Count; a++)
		{
			advertisementCompanyList[a].destroyAllAds();
		}
	}
	
	public void removeAdsPermanent()
	{
		// The controller is switched off before ads are destroyed, so later menu and game-end
		// events are ignored; saveData then stores the off state.
		advertisementController.isActive = false;
		advertisementData.isAdvertisementActive = false;
		
		destroyAllAds();
		
		saveData();
	}
	
	public override void saveData()
	{
		advertisementData.save();
	}
	
	public override void loadData()
	{
		advertisementData.load();
	}
	
	// To help others find specific companies as we have multiple ones with same type
	public AdvertisementCompany getAdvertisementCompany( Advertisements.Company company )
	{
		// Returns the first match of a linear search, or null after logging when no company
		// carries the tag.
		AdvertisementCompany ret = null;
		
		for(int a = 0; a < advertisementCompanyList.Count; a++)
		{
			if( advertisementCompanyList[a].company == company )
			{
				ret = advertisementCompanyList[a];
				break;
			}
		}
		
		if( ret == null )
		{
			log( "NULL advertisement company: " + company.ToString() + ". Please add it to USED list" );
		}
			
		return ret;
	}
}
