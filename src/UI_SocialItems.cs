/*
 * Builds the social rewards grid from the social manager's items that are marked for display, one
 * template copy per item. Each Go button first gives the item's reward and then redraws every row
 * from its stored item. setUpInitials must run before refresh, because refresh reads the list that
 * it creates.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_SocialItems : UI_Component 
{
	public GameObject gridParent;
	public GameObject itemTemplate;
	
	public List<UI_SocialItem_Template> uiSocialItems;
	
	// Use this for initialization
	void Awake () 
	{
	}
	
	public override void setUpInitials()
	{
		setUpItems();
		hideTemplates();
	}
	
	protected override void setUpItems()
	{
		uiSocialItems = new List<UI_SocialItem_Template>();
		
		for(int i=0; i< Management.Instance.game.socialManager.socialItemsList.Count; i++)
		{
			SocialItem item = Management.Instance.game.socialManager.socialItemsList[i];
			
			if(item.isShowInGridUI)
			{
				// AddChild instantiates the template under gridParent; hideTemplates hides the
				// original only after all copies are made, so they start active.
				GameObject row = NGUITools.AddChild(gridParent, itemTemplate);
				
				if(row != null)
				{
					UI_SocialItem_Template uiItem = row.GetComponent<UI_SocialItem_Template>();
					
					uiItem.setValues(item);
					
					EventDelegate.Add(uiItem.btnGo.onClick, item.giveReward);
					// Added after giveReward, and onClick delegates run in the order they were
					// added, so the redraw already sees the item as clicked.
					EventDelegate.Add(uiItem.btnGo.onClick, refresh);
					
					uiSocialItems.Add(uiItem);
				}
			}
			else
			{
				log("Developer deciced not to show this reward in UI: " + item.socialItemType.ToString());
			}
		}
	}
	
	public override void refresh()
	{
		log("Refreshing social items");
		
		// uiSocialItems is created only in setUpItems, so calling this before setUpInitials
		// throws.
		for(int i=0; i<uiSocialItems.Count; i++)
		{
			uiSocialItems[i].setValues(uiSocialItems[i].dataObject);
		}
	}
	
	protected override void hideTemplates()
	{
		NGUITools.SetActive(itemTemplate.gameObject, false);
	}
}
