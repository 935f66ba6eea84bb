/*
 * Shows a waiting view until any store raises onInAppPurchasesReady, then builds one row per store
 * item marked for the grid. Each row's Buy button calls its item's startBuySequence. Every
 * purchase confirmation redraws the rows from their items. The template row is hidden once the
 * rows are built.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_InAppPurchases : UI_Component 
{
	public GameObject gridParent;
	public GameObject itemTemplate;
	
	public List<UI_StoreItem_InAppPurchase_Template> uiInAppPurchases;

	public GameObject received;
	public GameObject notReceived;
	
	// Use this for initialization
	void Awake () 
	{
		// Starts in the waiting state, with the received view off, until a ready event arrives.
		NGUITools.SetActive(notReceived.gameObject, true);
		NGUITools.SetActive(received.gameObject, false);
	
		// Removed in OnDestroy; until then it runs again on every ready event from any store.
		InAppPurchaseStore.onInAppPurchasesReady+=iapsReady;
		InAppPurchaseStore.onInAppPurchaseConfirmed+=iapConfirmed;
	}
	
	void OnDestroy()
	{
		InAppPurchaseStore.onInAppPurchasesReady-=iapsReady;
		InAppPurchaseStore.onInAppPurchaseConfirmed-=iapConfirmed;
	}
	
	public void iapConfirmed(Stores.Store store, StoreItem_InAppPurchase item)
	{
		refresh();
	}
	
	/// <summary>
	/// Redraws each row from its item, so a bought single-use item shows its tick.
	/// </summary>
	public override void refresh()
	{
		// The null check covers a confirmation that arrives before any ready event has built the
		// rows.
		for(int i=0; uiInAppPurchases != null && i<uiInAppPurchases.Count; i++)
		{
			uiInAppPurchases[i].setValues(uiInAppPurchases[i].businessObject);
		}
	}
	
	public void iapsReady(Stores.Store store)
	{
		log("IAPs are ready, setting up IAP UI");
		
		NGUITools.SetActive(notReceived.gameObject, false);
		NGUITools.SetActive(received.gameObject, true);
		
		setUpItems();
		hideTemplates();
	}
	
	protected override void setUpItems()
	{
		uiInAppPurchases = new List<UI_StoreItem_InAppPurchase_Template>();
		
		for(int i=0; i< Management.Instance.game.storeManager.storeItemInAppPurchaseList.Count; i++)
		{
			StoreItem_InAppPurchase item = Management.Instance.game.storeManager.storeItemInAppPurchaseList[i];
			
			if(item.isShowInGridUI)
			{
				// AddChild instantiates the template under gridParent; the template itself stays
				// in place until hideTemplates.
				GameObject row = NGUITools.AddChild(gridParent, itemTemplate);
				
				if(row != null)
				{
					// The template must carry UI_StoreItem_InAppPurchase_Template, because the
					// result is used without a null check.
					UI_StoreItem_InAppPurchase_Template uiItem = row.GetComponent<UI_StoreItem_InAppPurchase_Template>();
					
					uiItem.setValues(item);
					
					// Clicking Buy calls the item's own startBuySequence; this panel never calls
					// the purchase manager directly.
					EventDelegate.Add(uiItem.btnBuy.onClick, item.startBuySequence);
					
					uiInAppPurchases.Add(uiItem);
				}
			}
			else
			{
				log("Developer deciced not to show this IAP in UI: " + item.type.ToString());
			}
		}
	}
	
	protected override void hideTemplates()
	{
		// Runs after the rows are built, because instantiated copies take the template's active
		// state and would start hidden otherwise.
		NGUITools.SetActive(itemTemplate.gameObject, false);
	}
}
