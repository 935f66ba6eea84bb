/*
 * Connects the base class's purchase events to the App Store billing calls. Once subscribed, Start
 * asks the store for the products, and the price strings of the answer are copied onto the
 * matching store items. A buy or restore sets an in-progress flag, and the success, failure,
 * cancel and restore callbacks clear it and broadcast the outcome. Each callback looks up the item
 * by product id through the global store manager and passes the result on without a null check.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AppStore;

/// <summary>
/// App Store variant: asks the App Store for the products at start, then buys, restores and
/// cancels through it, raising the base class's events.
/// </summary>
public class IAPS_AppleAppStore : InAppPurchaseStore
{
	public override void subscribeEvents()
	{
		Billing.productsReceived += productsReceived;
		Billing.purchaseSucceeded += purchaseSucceeded;
		Billing.purchaseFailed += purchaseFailed;
		Billing.purchaseCancelled += purchaseCancelled;
		Billing.restoreFinished += restoreFinished;
	}

	public override void unSubscribeEvents()
	{
		Billing.productsReceived -= productsReceived;
		Billing.purchaseSucceeded -= purchaseSucceeded;
		Billing.purchaseFailed -= purchaseFailed;
		Billing.purchaseCancelled -= purchaseCancelled;
		Billing.restoreFinished -= restoreFinished;
	}

	public override void setUpInitialsStart()
	{
		log("Requesting products");
		isProductsRequestSent = true;
		// The product ids are the names of the StoreData.InAppPurchase values, and buying uses the
		// same ToString form, so each enum name must equal its App Store product id.
		Billing.requestProducts(Enum.GetNames(typeof(StoreData.InAppPurchase)));
	}

	public override void buyInAppPurchaseItem(StoreData.InAppPurchase inAppPurchaseItem)
	{
		// Short-circuiting means Billing.purchase is called only when no purchase is running; a
		// false return from it also ends here, with no flag set and no event raised.
		if (isInAppPurchaseOnProgress || !Billing.purchase(inAppPurchaseItem.ToString()))
		{
			log("A purchase is on progress already");
			return;
		}

		// Stays set until the succeeded, failed or cancelled callback calls resetPurchase; until
		// then further buys are refused, and cancel takes effect.
		isInAppPurchaseOnProgress = true;
		broadcastInAppPurchaseRequestSent(getItem(inAppPurchaseItem.ToString()));
	}

	public override void restore()
	{
		// A restore requested while another is running is ignored; restoreFinished clears the
		// flag.
		if (isInAppPurchaseRestoreOnProgress) return;

		isInAppPurchaseRestoreOnProgress = true;
		broadcastInAppPurchaseRestoreRequestSent();
		Billing.restore();
	}

	public override void cancel()
	{
		if (isInAppPurchaseOnProgress) Billing.cancel();
	}

	private void productsReceived(List<Product> products)
	{
		for (int i = 0; i < products.Count; i++)
		{
			StoreItem_InAppPurchase item = getItem(products[i].productId);
			// Ids that the store manager does not know are skipped; known items get the store's
			// price string for display.
			if (item != null) item.itemCostString = products[i].price;
		}
		log("Products received: " + products.Count);
		broadcastInAppPurchasesReady();
	}

	private void purchaseSucceeded(string productId)
	{
		resetPurchase();
		log("Purchase confirmed: " + productId);
		broadcastInAppPurchaseConfirmed(getItem(productId));
	}

	private void purchaseFailed(string productId, string error)
	{
		resetPurchase();
		log("Purchase failed: " + productId + ", " + error);
		broadcastInAppPurchaseFailed(getItem(productId));
	}

	private void purchaseCancelled(string productId)
	{
		resetPurchase();
		log("Purchase canceled: " + productId);
		broadcastInAppPurchaseCancel(getItem(productId));
	}

	/// <summary>
	/// A restored single-use item that this device does not hold yet is confirmed again.
	/// </summary>
	private void restoreFinished(List<string> productIds)
	{
		resetRestore();
		for (int i = 0; i < productIds.Count; i++)
		{
			StoreItem_InAppPurchase item = getItem(productIds[i]);
			// Items that are not single use, or are already bought, only count toward the logged
			// total.
			if (item != null && item.use == ItemUse.Use.SINGLE_USE && !item.isBought) broadcastInAppPurchaseConfirmed(item);
		}
		log("Restored: " + productIds.Count);
		broadcastInAppPurchaseRestoreConfirmed();
	}

	private StoreItem_InAppPurchase getItem(string productId)
	{
		// Every lookup goes through the global Management instance, so its game store manager must
		// be set up before any callback arrives.
		return Management.Instance.game.storeManager.getStoreItemInAppPurchase(productId);
	}

	protected override void resetPurchase()
	{
		isInAppPurchaseOnProgress = false;
	}

	protected override void resetRestore()
	{
		isInAppPurchaseRestoreOnProgress = false;
	}
}
