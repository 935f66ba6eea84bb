/*
 * Fills both item lists from its children, inactive ones too, at Awake, and listens for
 * InAppPurchaseStore confirmations only while enabled. On a confirmation, the money is added and
 * the game data saved before the store data records a single-use item, with saving now requested.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The store's items under it. A confirmed in-app purchase pays its money, and a single-use one
/// stays bought.
/// </summary>
public class StoreManager : Manager {

	public List<StoreItem_Classic> storeItemClassicList;
	public List<StoreItem_InAppPurchase> storeItemInAppPurchaseList;

	private void Awake()
	{
		storeItemClassicList = new List<StoreItem_Classic>(GetComponentsInChildren<StoreItem_Classic>(true));
		storeItemInAppPurchaseList = new List<StoreItem_InAppPurchase>(GetComponentsInChildren<StoreItem_InAppPurchase>(true));
	}

	private void OnEnable()
	{
		InAppPurchaseStore.onInAppPurchaseConfirmed += handleonInAppPurchaseConfirmed;
	}

	private void OnDisable()
	{
		InAppPurchaseStore.onInAppPurchaseConfirmed -= handleonInAppPurchaseConfirmed;
	}

	public void handleonInAppPurchaseConfirmed(Stores.Store store, StoreItem_InAppPurchase item)
	{
		DataCenter.Instance.gameData.totalMoney += item.valueInt;
		DataCenter.Instance.gameData.save();

		if (item.use == ItemUse.Use.SINGLE_USE) DataCenter.Instance.storeData.setInAppPurchaseBought(item.type, true, true);
	}

	public StoreItem_InAppPurchase getStoreItemInAppPurchase(string productId)
	{
		for (int i = 0; i < storeItemInAppPurchaseList.Count; i++)
		{
			// Product ids must equal InAppPurchase member names exactly, case included, such as
			// "MONEY_PACK_SMALL"; any other id gives null.
			if (storeItemInAppPurchaseList[i].type.ToString() == productId) return storeItemInAppPurchaseList[i];
		}
		return null;
	}
}
