using UnityEngine;

/// <summary>
/// One screen; only the current screen is active.
/// </summary>
public class UI_Screen : MonoBehaviour {

	public UI_Screens.Screen screenType;

	public delegate void UIScreenEventHandler(UI_Screens.Screen uiScreenType);
	public static event UIScreenEventHandler onUIScreenOpened;

	public void open()
	{
		NGUITools.SetActive(gameObject, true);

		if (onUIScreenOpened != null) onUIScreenOpened(screenType);
	}

	public void close()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
