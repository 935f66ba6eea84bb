using UnityEngine;

/// <summary>
/// One menu. Opening shows it and runs menuOpened, then tells listeners; closing runs menuClosed
/// and hides it.
/// </summary>
public class UI_Menu : UI_Component {

	public UI_Menus.Menu menuType;

	public delegate void UIMenuEventHandler(UI_Menus.Menu uiMenuType);
	public static event UIMenuEventHandler onUIMenuOpened;

	public void open()
	{
		NGUITools.SetActive(gameObject, true);
		menuOpened();

		if (onUIMenuOpened != null) onUIMenuOpened(menuType);
	}

	public void close()
	{
		menuClosed();
		NGUITools.SetActive(gameObject, false);
	}

	protected virtual void menuOpened(){}

	protected virtual void menuClosed(){}

	public virtual void reset(){}
}
