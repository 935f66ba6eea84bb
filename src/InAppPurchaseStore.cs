/*
 * Base component for one purchase store. It holds the store value and the in-progress flags,
 * declares static events for each purchase and restore stage, and defines empty virtual hooks that
 * subclasses override. Subclasses report results only through the protected broadcast methods,
 * which pass this component's store value along. Because the events are static, every subscriber
 * hears every store instance.
 */
using UnityEngine;

public class InAppPurchaseStore : MonoBehaviour
{
	/// <summary>
	/// Set by a subclass when it asks its store for the product list.
	/// </summary>
	public bool isProductsRequestSent;
	
	/// <summary>
	/// Identifies this component's store: each broadcast passes it to handlers, and
	/// InAppPurchasesManager matches on it when it picks the current store.
	/// </summary>
	public Stores.Store store;
	
	/// <summary>
	/// A subclass sets this when a buy starts and clears it in resetPurchase, so overlapping
	/// purchases can be refused.
	/// </summary>
	public bool isInAppPurchaseOnProgress = false;
	/// <summary>
	/// Same rule for restores, cleared in resetRestore.
	/// </summary>
	public bool isInAppPurchaseRestoreOnProgress = false;
	
	//========================
	//EVENTS
	//========================
	public delegate void InAppPurchasesEventHander(Stores.Store store);
	/// <summary>
	/// A handler subscribed once is called for every store instance; the store argument tells which
	/// one raised it.
	/// </summary>
	public static event InAppPurchasesEventHander onInAppPurchasesReady;

	/// <summary>
	/// Each purchase stage has its own delegate type, and all of them share one signature: the
	/// store and the item concerned.
	/// </summary>
	public delegate void InAppPurchaseEventHandlerPurchaseRequestSent(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerWaiting(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerPurchasing(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerSuccess(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerFail(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerDeferred(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerCancel(Stores.Store store, StoreItem_InAppPurchase siiap);
	public delegate void InAppPurchaseEventHandlerCancelByUser(Stores.Store store, StoreItem_InAppPurchase siiap);

	public static event InAppPurchaseEventHandlerPurchaseRequestSent onInAppPurchaseRequestSent;
	public static event InAppPurchaseEventHandlerWaiting onInAppPurchaseWaitingConfirmation;
	public static event InAppPurchaseEventHandlerPurchasing onInAppPurchasePurchasing;
	public static event InAppPurchaseEventHandlerSuccess onInAppPurchaseConfirmed;
	public static event InAppPurchaseEventHandlerFail onInAppPurchaseFailed;
	public static event InAppPurchaseEventHandlerDeferred onInAppPurchaseDeferred;
	public static event InAppPurchaseEventHandlerCancel onInAppPurchaseCanceled;
	public static event InAppPurchaseEventHandlerCancelByUser onInAppPurchaseCanceledByUser;
	
	/// <summary>
	/// The restore delegates carry only the store, because a restore is not about a single item.
	/// </summary>
	public delegate void InAppPurchaseEventHandlerRestoreRequestSent(Stores.Store store);
	public delegate void InAppPurchaseEventHandlerRestoreConfirmed(Stores.Store store);
	public delegate void InAppPurchaseEventHandlerRestoreFailed(Stores.Store store);

	public static event InAppPurchaseEventHandlerRestoreRequestSent onInAppPurchaseRestoreRequestSent;
	public static event InAppPurchaseEventHandlerRestoreConfirmed onInAppPurchaseRestoreConfirmed;
	public static event InAppPurchaseEventHandlerRestoreFailed onInAppPurchaseRestoreFailed;
	
	//========================
	//INIT
	//========================	
	public virtual void setUpInitialsAwake(){}

	//========================
	//DEINIT
	//========================	
	public virtual void subscribeEvents(){}
	
	/// <summary>
	/// Overrides should undo subscribeEvents exactly: InAppPurchasesManager calls this from
	/// OnDisable and subscribes again on the next OnEnable, so a handler left attached would be
	/// added twice and run twice.
	/// </summary>
	public virtual void unSubscribeEvents(){}

	//========================
	//CONTROLLER
	//========================	
	public virtual void setUpAfterOnEnable(){}

	//========================
	//INITIAL SETUP
	//========================	
	public virtual void setUpInitialsStart(){}

	//========================
	//PURCHASE TRIGGERED OUTSIDE
	//========================	
	// THIS FUNCTIONS TRIGGERED FROM OUTSIDE
	public virtual void buyInAppPurchaseItem(StoreData.InAppPurchase inAppPurchaseItem){}
	/// <summary>
	/// InAppPurchasesManager calls these on its current store only; the base versions do nothing.
	/// </summary>
	public virtual void restore(){}
	public virtual void cancel(){}
	/// <summary>
	/// Empty hooks; the App Store subclass reports results through its own private handlers and the
	/// broadcasts below instead.
	/// </summary>
	public virtual void purchaseSuccessful(){}
	public virtual void purchaseWaitingConfirmation(){}
	public virtual void purchaseCanceled(){}
	public virtual void purchaseTransactionCanceledByUser(){}
	
	public virtual void purchaseFailed(){}
	
	//========================
	//EVENT BROADCAST FUNCTIONS
	//========================
	protected void broadcastInAppPurchasesReady()
	{
		// Invoking an event that has no subscribers would throw NullReferenceException, so every
		// broadcast checks for null first.
		if (onInAppPurchasesReady != null) onInAppPurchasesReady(store);
	}

	protected void broadcastInAppPurchaseRequestSent(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseRequestSent != null) onInAppPurchaseRequestSent(store, siiap);
	}
	
	protected void broadcastInAppPurchaseWaitingConfirmation(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseWaitingConfirmation != null) onInAppPurchaseWaitingConfirmation(store, siiap);
	}
	
	protected void broadcastInAppPurchasePurchasing(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchasePurchasing != null) onInAppPurchasePurchasing (store, siiap);
	}
	
	protected void broadcastInAppPurchaseConfirmed(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseConfirmed != null) onInAppPurchaseConfirmed(store, siiap);
	}
	
	protected void broadcastInAppPurchaseFailed(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseFailed != null) onInAppPurchaseFailed(store, siiap);
	}

	protected void broadcastInAppPurchaseDeferred(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseDeferred != null) onInAppPurchaseDeferred(store, siiap);
	}
	
	protected void broadcastInAppPurchaseCancel(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseCanceled != null) onInAppPurchaseCanceled(store, siiap);
	}
	
	protected void broadcastInAppPurchaseCancelByUser(StoreItem_InAppPurchase siiap)
	{
		if (onInAppPurchaseCanceledByUser != null) onInAppPurchaseCanceledByUser(store, siiap);
	}	
	
	protected void broadcastInAppPurchaseRestoreRequestSent()
	{
		if (onInAppPurchaseRestoreRequestSent != null) onInAppPurchaseRestoreRequestSent(store);
	}
	
	protected void broadcastInAppPurchaseRestoreConfirmed()
	{
		if (onInAppPurchaseRestoreConfirmed != null) onInAppPurchaseRestoreConfirmed(store);
	}
	
	protected void broadcastInAppPurchaseRestoreFailed()
	{
		if (onInAppPurchaseRestoreFailed != null) onInAppPurchaseRestoreFailed(store);
	}
	
	//========================
	//FUNCTIONS
	//========================
	protected virtual void reset(){}
	
	/// <summary>
	/// Subclasses override these to clear the in-progress flags; the base versions leave them set.
	/// </summary>
	protected virtual void resetPurchase(){}
	protected virtual void resetRestore(){}
		
	//=========================
	//UTILITIES
	//=========================
	protected void log(string info) { MasterDebug.log("IAP ( " + store.ToString() + " ): " + info); }
}
