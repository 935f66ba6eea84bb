/*
 * Keeps one persistent manager that collects the InAppPurchaseStore components under a configured
 * parent and forwards buy, restore and cancel calls to the current store. Awake builds the list,
 * and on iOS it picks the APP_STORE entry. OnEnable subscribes each store's events, OnDisable
 * removes them, and Start runs each store's start setup. All of these are skipped when
 * isEligible() is false. When there is no current store, the public calls only log.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppPurchasesManager : IndividualManager
{
	/// <summary>
	/// Only direct children are scanned for InAppPurchaseStore components.
	/// </summary>
	public GameObject storeParentObjectUsed;
	
	/// <summary>
	/// Rebuilt by setUpAwake and kept in child order.
	/// </summary>
	public List<InAppPurchaseStore> inAppPurchaseStoreList;
	
	/// <summary>
	/// setUpAwake assigns this only on iOS; on other devices it keeps whatever value it had, and
	/// when it is null the public calls only log.
	/// </summary>
	public InAppPurchaseStore currentInAppPurchaseStore;

	//========================
	//CLASS CONTENT
	//========================
	
	#region Singleton properties
	private static InAppPurchasesManager mInstance = null;
	public static bool isActive { get { return mInstance != null; } }
	/// <summary>
	/// Returns the stored instance, or else the first one found in the scene, or else a new
	/// persistent object with a fresh component; whichever is found is stored for later calls.
	/// </summary>
	public static InAppPurchasesManager Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(InAppPurchasesManager)) as InAppPurchasesManager;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("InAppPurchasesManager");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<InAppPurchasesManager>();
				}
			}
			return mInstance;
		}
	}
	#endregion

	//=========================
	//INITIALIZATION
	//=========================
	
	/// <summary>
	/// Controls if proper instances of SINGLETON class are created
	/// </summary>
	/// 
	void Awake()
	{
		// Singleton design structure to create instances properly
		if (mInstance == null)
		{
			mInstance = this;
			GameObject.DontDestroyOnLoad(gameObject);	
		}
		else
		{
			// Destroy is deferred to the end of the frame, so the return keeps a duplicate from
			// the eligibility setup that follows.
			Destroy(gameObject);
			return;
		}
		
		// Setup
		checkEligibility();
		// Eligibility is checked once here; the hooks and public calls ask isEligible() again
		// rather than storing the answer.
		if (isEligible()) { setUpAwake(); }
	}

	//=========================
	//UPDATE
	//=========================	
	private void OnEnable()
	{
		if(isEligible())
		{
			setUpOnEnable();
		}
	}
	
	private void OnDisable()
	{
		if(isEligible())
		{
			setUpOnDisable();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		if(isEligible())
		{
			setUpStart();
		}
	}

	/// <summary>
	/// Public; calling it again replaces the list and repeats each store's awake setup.
	/// </summary>
	public void setUpAwake()
	{
		inAppPurchaseStoreList = new List<InAppPurchaseStore>();
		
		for(int i=0; i<storeParentObjectUsed.transform.childCount; i++)
		{
			if(storeParentObjectUsed.transform.GetChild(i).GetComponent<InAppPurchaseStore>() != null)
			{
				InAppPurchaseStore tempInAppPurchaseStore = storeParentObjectUsed.transform.GetChild(i).GetComponent<InAppPurchaseStore>();
				tempInAppPurchaseStore.setUpInitialsAwake();
				inAppPurchaseStoreList.Add(tempInAppPurchaseStore);
			}
		}
		
		// Only iOS selects a store here; on Android no store is picked.
		if(Device.isDeviceIos())
		{
			currentInAppPurchaseStore = getInAppPurchaseStore(Stores.Store.APP_STORE);
		}
	}
	
	private void setUpOnEnable()
	{
		for(int i=0; i<inAppPurchaseStoreList.Count; i++)
		{
			// OnEnable runs after Awake, so the list already exists; each re-enable subscribes
			// again what OnDisable removed.
			inAppPurchaseStoreList[i].subscribeEvents();
			inAppPurchaseStoreList[i].setUpAfterOnEnable();
		}
	}
	
	private void setUpOnDisable()
	{
		for(int i=0; i<inAppPurchaseStoreList.Count; i++)
		{
			inAppPurchaseStoreList[i].unSubscribeEvents();	
		}
	}
	
	private void setUpStart()
	{
		for(int i=0; i<inAppPurchaseStoreList.Count; i++)
		{
			// Every listed store gets this call, not only the current one, so each sends its own
			// product request; the App Store answer later raises onInAppPurchasesReady.
			inAppPurchaseStoreList[i].setUpInitialsStart();
		}
	}
	
	//=========================
	//FUNCTIONS
	//=========================
	public void buyInAppPurchaseItem(StoreData.InAppPurchase inAppPurchaseItem)
	{
		// Ineligible calls return without a log, while eligible calls with no current store only
		// log.
		if(isEligible())
		{
			if(currentInAppPurchaseStore != null)
			{
				log("Trying to purchase item: " + inAppPurchaseItem.ToString());
				currentInAppPurchaseStore.buyInAppPurchaseItem(inAppPurchaseItem);
			}
			else log("currentInAppPurchaseStore is null");
		}
	}
	
	public void restore()
	{
		if(isEligible())
		{
			if(currentInAppPurchaseStore != null)
			{
				log("Trying to restore in app purchase items");
				currentInAppPurchaseStore.restore();
			}
			else log("currentInAppPurchaseStore is null");
		}
	}
	
	public void cancel()
	{
		if(isEligible())
		{
			if(currentInAppPurchaseStore != null)
			{
				log("Trying to cancel in app purchase items");
				currentInAppPurchaseStore.cancel();
			}
			else log("currentInAppPurchaseStore is null");
		}
	}
	
	/// <summary>
	/// Linear search that returns the first store with a matching value, or null with a log entry.
	/// </summary>
	public InAppPurchaseStore getInAppPurchaseStore(Stores.Store store)
	{
		InAppPurchaseStore temp = null;
		
		for(int i=0; i<inAppPurchaseStoreList.Count; i++)
		{
			if(inAppPurchaseStoreList[i].store == store)
			{
				temp = inAppPurchaseStoreList[i];
				break;
			}
		}
		if(temp == null)
		{
			log("NULL in app purchase store: " + store.ToString() + ". Please add it to USED list");
		}
		return temp;
	}
}
