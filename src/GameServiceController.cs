/*
 * Submits leaderboard scores through GameServiceManager each time the home menu opens on iOS while
 * isActive is set. Each subscribeEvents call needs a matching unSubscribeEvents.
 */
using UnityEngine;

public class GameServiceController : MonoBehaviour 
{
	public bool isActive = true;
	
	public void subscribeEvents()
	{
		UI_Menu.onUIMenuOpened += handleonUIMenuOpened;
	}
	
	public void unSubscribeEvents()
	{
		UI_Menu.onUIMenuOpened -= handleonUIMenuOpened;
	}
	
	
	public void handleonUIMenuOpened(UI_Menus.Menu uiMenuType) 
	{	
		if( isActive && uiMenuType == UI_Menus.Menu.HOME)
		{
			// This will be only for ios for now
			if(Device.isDeviceIos())
			{
				GameServiceManager.Instance.submitLeaderboards();
			}
		}
	}
}
