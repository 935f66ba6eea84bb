/*
 * Closes every child screen of another type, then records and opens the requested one. Both steps
 * search the children, inactive ones too, on each call.
 */
using UnityEngine;

/// <summary>
/// Shows one of the screens under it.
/// </summary>
public class UI_ScreenManager : MonoBehaviour {

	public UI_Screens.Screen currentScreen = UI_Screens.Screen.NONE;

	public void setScreen(UI_Screens.Screen screen)
	{
		UI_Screen[] screens = GetComponentsInChildren<UI_Screen>(true);
		for (int i = 0; i < screens.Length; i++)
		{
			if (screens[i].screenType != screen) screens[i].close();
		}

		// Set even when no screen has that type; NONE closes every screen and opens none.
		currentScreen = screen;
		UI_Screen uiScreen = getUIScreen(screen);
		if (uiScreen != null) uiScreen.open();
	}

	public UI_Screen getUIScreen(UI_Screens.Screen screen)
	{
		UI_Screen[] screens = GetComponentsInChildren<UI_Screen>(true);
		for (int i = 0; i < screens.Length; i++)
		{
			if (screens[i].screenType == screen) return screens[i];
		}
		return null;
	}
}
