/*
 * Store menu that creates one row per classic store item flagged for the grid and wires each row's
 * buy button to that item's buy sequence. The rows are kept in uiStoreItemClassicList. When any
 * item's buy sequence completes, refreshStoreItemClassicValues redraws every row from its
 * businessObject, so bought states and labels stay current.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Menu_Store : UI_Menu {

	public GameObject 							storeItemClassicParent;
	public GameObject 							storeItemClassicTemplate;
	public List<UI_StoreItem_Classic_Template> 	uiStoreItemClassicList;
	public UILabel 								lblTotalMoney;

	public UI_Menu_Store()
	{
	}

	public override void setUpInitials ()
	{
		setUpStoreItemsClassic();
		hideTemplates();
	}

	public override void updateUI ()
	{
		lblTotalMoney.text 		= StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
	}

	private void setUpStoreItemsClassic()
	{
		uiStoreItemClassicList = new List<UI_StoreItem_Classic_Template>();
		
		for(int i = 0; i < Management.Instance.game.storeManager.storeItemClassicList.Count; i++)
		{
			if(Management.Instance.game.storeManager.storeItemClassicList[i].isShowInGridUI)
			{
				GameObject storeItemObj 					= NGUITools.AddChild(storeItemClassicParent,storeItemClassicTemplate);
				UI_StoreItem_Classic_Template storeTemp 	= storeItemObj.GetComponent<UI_StoreItem_Classic_Template>();
				
				StoreItem_Classic item 						= Management.Instance.game.storeManager.storeItemClassicList[i];
				
				setStoreItemClassicValues(storeTemp, item);
				// EventDelegate.Add appends to the button's onClick list, so a click starts this
				// row's item buy sequence.
				EventDelegate.Add(storeTemp.btnBuy.onClick, item.startBuySequence);
				uiStoreItemClassicList.Add(storeTemp);
			} else
			{
				log("Developer decided not to show this item in Grid UI:  " + Management.Instance.game.storeManager.storeItemClassicList[i]);
			}
		}
		
		// Subscribed only after the rows exist, and removed in OnDestroy.
		StoreItem_Classic.onBuySequenceCompleted += refreshStoreItemClassicValues;
	}

	void OnDestroy()
	{
		StoreItem_Classic.onBuySequenceCompleted -= refreshStoreItemClassicValues;
	}

	public void setStoreItemClassicValues(UI_StoreItem_Classic_Template usi, StoreItem_Classic si)
	{
		usi.businessObject = si;
		usi.setDefault();

		// Only single-use items show a bought state. Other items keep the buy button from
		// setDefault.
		if(si.use == ItemUse.Use.SINGLE_USE)
		{
			usi.setBought(si.isBought);
		}

		usi.setLabels(si.headline,si.decription, si.value, si.itemCost);
	}
	
	public void refreshStoreItemClassicValues()
	{
		for(int i = 0; i < uiStoreItemClassicList.Count; i++)
		{
			setStoreItemClassicValues(uiStoreItemClassicList[i],uiStoreItemClassicList[i].businessObject);
		}
	}
	
	private void hideTemplates()
	{
		NGUITools.SetActive(storeItemClassicTemplate.gameObject,false);
	}
}
