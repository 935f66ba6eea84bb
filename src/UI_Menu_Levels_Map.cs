/*
 * Map browser that shows one map at a time by index and steps forward or back with the next and
 * previous buttons. mapIndex changes only when the level manager returns a map for the requested
 * index. If a step returns no map, the current map stays.
 */
using UnityEngine;

public class UI_Menu_Levels_Map : UI_Menu {

	public UI_Level_Map	uiLevelMap;
	public BtnMap 		btnShowNext;
	public BtnMap		btnShowPrevious;
	public int			mapIndex;
	public UILabel		lblTotalMoney;
	public UILabel		lblUnlockMapCost;

	public UI_Menu_Levels_Map()
	{
	}

	public override void updateUI ()
	{
		lblTotalMoney.text 		= StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
		// The map unlock cost shown here is the fixed map price.
		lblUnlockMapCost.text 	= StringFormatter.getMoneyAsDollars(Prices.UNLOCK_MAP);
	}

	protected override void menuOpened ()
	{
		setMap(mapIndex);
	}

	public void showNextMap()
	{
		setMap(mapIndex + 1);
	}
	
	public void showPreviousMap()
	{
		setMap(mapIndex - 1);
	}

	public void setMap(int index)
	{
		Map map = Management.Instance.game.levelManager.getMapByIndex(index);
		if(map != null)
		{
			mapIndex = index;
			uiLevelMap.setValues(map);
		}
		
		// Each arrow is shown only when the level manager returns a map one step further in that
		// direction, so the arrows hide at the ends of the map list.
		if(Management.Instance.game.levelManager.getMapByIndex(mapIndex + 1) == null)
		{
			NGUITools.SetActive(btnShowNext.gameObject,false);
		} else
		{
			NGUITools.SetActive(btnShowNext.gameObject,true);
		}
		
		if(Management.Instance.game.levelManager.getMapByIndex(mapIndex - 1) == null)
		{
			NGUITools.SetActive(btnShowPrevious.gameObject,false);
		} else
		{
			NGUITools.SetActive(btnShowPrevious.gameObject,true);
		}
	}

}
