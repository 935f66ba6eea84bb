using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens one menu at a time from the menus under it, and remembers the way back.
/// </summary>
public class UI_MenuManager : MonoBehaviour {

	public List<UI_Menu> uiMenuList;

	public UI_Menus.Menu currentMenu = UI_Menus.Menu.NONE;
	public List<UI_Menus.Menu> previousMenuList = new List<UI_Menus.Menu>();

	public bool isLog;

	/// <summary>
	/// Every UI component of every menu gets its initial setup once, then all menus close.
	/// </summary>
	public void setUp()
	{
		uiMenuList = new List<UI_Menu>(GetComponentsInChildren<UI_Menu>(true));

		for (int i = 0; i < uiMenuList.Count; i++)
		{
			UI_Component[] components = uiMenuList[i].GetComponentsInChildren<UI_Component>(true);
			for(int j=0; j<components.Length; j++)
			{
				components[j].setUpInitials();
			}
		}

		for(int i=0; i<uiMenuList.Count; i++)
		{
			NGUITools.SetActive(uiMenuList[i].gameObject, false);
		}
		currentMenu = UI_Menus.Menu.NONE;
		previousMenuList.Clear();
	}

	public void setMenu(UI_Menus.Menu menu)
	{
		// Opening the open menu again adds no step back.
		if (currentMenu != UI_Menus.Menu.NONE && currentMenu != menu) previousMenuList.Add(currentMenu);
		openMenu(menu);
	}

	/// <summary>
	/// Goes back to the menu opened before the current one; with none, nothing changes.
	/// </summary>
	public void setPreviousMenu()
	{
		if (previousMenuList.Count == 0) return;

		UI_Menus.Menu menu = previousMenuList[previousMenuList.Count - 1];
		previousMenuList.RemoveAt(previousMenuList.Count - 1);
		openMenu(menu);
	}

	private void openMenu(UI_Menus.Menu menu)
	{
		UI_Menu oldMenu = getUIMenu(currentMenu);
		if (oldMenu != null) oldMenu.close();

		currentMenu = menu;
		UI_Menu newMenu = getUIMenu(menu);
		if (newMenu != null) newMenu.open();
		else log("No menu of type " + menu.ToString());
	}

	public UI_Menu getUIMenu(UI_Menus.Menu menu)
	{
		for (int i = 0; i < uiMenuList.Count; i++)
		{
			if (uiMenuList[i].menuType == menu) return uiMenuList[i];
		}
		return null;
	}

	void log(string info) {if(isLog) MasterDebug.log("UI_MenuManager: " + info);}
}
