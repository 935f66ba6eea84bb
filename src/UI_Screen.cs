/*
 * Toggles its own game object, then raises the static open or close event with its type, so
 * listeners run after the state has changed.
 */
using UnityEngine;

/// <summary>
/// One screen; only the current screen is active.
/// </summary>
public class UI_Screen : MonoBehaviour {

	public UI_Screens.Screen screenType;

	public delegate void UIScreenEventHandler(UI_Screens.Screen uiScreenType);
	public static event UIScreenEventHandler onUIScreenOpened;
	public static event UIScreenEventHandler onUIScreenClosed;

	public void open()
	{
		NGUITools.SetActive(gameObject, true);

		if (onUIScreenOpened != null) onUIScreenOpened(screenType);
	}

	public void close()
	{
		NGUITools.SetActive(gameObject, false);

		// Raised on every call, even for a screen that is already hidden.
		if (onUIScreenClosed != null) onUIScreenClosed(screenType);
	}
}
