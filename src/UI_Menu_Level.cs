/*
 * Level selection menu that rebuilds its grid of level buttons each time it opens, for the map the
 * level manager has marked as selected. Each clone of the level template stores its map and level,
 * draws itself, and is kept in uiLevelsList. This lets refreshValues redraw every button in place.
 * The unlock-next-level panel stays visible unless the map's last level is already unlocked.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Menu_Level : UI_Menu {

	public UI_Level_Template levelTemplate;
	public UIGrid			levelsGridParent;
	public List<UI_Level_Template>		uiLevelsList;
	public GameObject		unlockNextLevel;
	public UILabel			lblTotalMoney;
	public UILabel			lblUnlockNextLevelCost;

	public UI_Menu_Level()
	{
	}
	
	public override void setUpInitials ()
	{
		uiLevelsList = new List<UI_Level_Template>();
	}

	protected override void menuOpened ()
	{
		setUpLevels();
	}

	public override void updateUI ()
	{
		lblTotalMoney.text 	= StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
		// The unlock cost shown here is the fixed level price.
		lblUnlockNextLevelCost.text = StringFormatter.getMoneyAsDollars(Prices.UNLOCK_LEVEL);
	}

	private void setUpLevels()
	{
		// Old buttons are destroyed before the rebuild, so reopening the menu does not stack
		// duplicates.
		uiLevelsList.Clear();
		while(levelsGridParent.transform.childCount > 0)
			NGUITools.Destroy(levelsGridParent.transform.GetChild(0).gameObject);

		// The template is turned on so clones are created active. It is hidden again after the
		// loop.
		NGUITools.SetActive(levelTemplate.gameObject,true);
		NGUITools.SetActive(unlockNextLevel.gameObject,true);

		Map currentMap = Management.Instance.game.levelManager.getMap(Management.Instance.game.levelManager.mapIDSelected);
		if(currentMap != null)
		{
			if(currentMap.levelList.Count > 0)
			{
				for(int i = 0; i < currentMap.levelList.Count; i++)
				{
					Level currentLevel 		= currentMap.levelList[i];
					GameObject levelObj 	= NGUITools.AddChild(levelsGridParent.gameObject, levelTemplate.gameObject);

					if(levelObj != null)
					{
						UI_Level_Template uiLevel 	= levelObj.GetComponent<UI_Level_Template>();

						uiLevel.map 					= currentMap;
						uiLevel.level 					= currentLevel;
						
						uiLevel.setValues(currentMap,currentLevel);
						uiLevelsList.Add(uiLevel);

						// Compares against the last level of the map, not the current one, so the
						// result is the same on every pass.
						if(currentMap.levelList[currentMap.levelList.Count-1].isLevelUnlocked)
							NGUITools.SetActive(unlockNextLevel.gameObject,false);
					}

				}
				
				NGUITools.SetActive(levelTemplate.gameObject,false);
				// Asks the UIGrid to lay out the new children.
				levelsGridParent.repositionNow = true;
			} else
			{
				log("There are no levels in this map: " + currentMap.mapID.ToString());
			}
		} else
		{
			log("Currnet map is null, cannot set levels");
		}
	}

	public void refreshValues()
	{
		for(int i = 0; i < uiLevelsList.Count; i++)
		{
			uiLevelsList[i].refreshValues();
		}
	}
}
