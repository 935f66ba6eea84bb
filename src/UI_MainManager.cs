using UnityEngine;

/// <summary>
/// Singleton over the menus, screens and notifications. Each frame it updates the open menu's UI,
/// and during play the gameplay parts.
/// </summary>
public class UI_MainManager : MonoBehaviour {

	// references ////////////////////////////////////////////////////////

	public UI_MenuManager uiMenuManager;
	public UI_ScreenManager uiScreenManager;
	public UI_NotificationManager uiNotificationManager;

	#region Singleton properties
	private static UI_MainManager mInstance = null;
	public static UI_MainManager Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(UI_MainManager)) as UI_MainManager;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("UI_MainManager");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<UI_MainManager>();
				}
			}
			return mInstance;
		}
	}
	#endregion

	void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			GameObject.DontDestroyOnLoad(gameObject);	
		}
		else if (mInstance != this)
		{
			Destroy(gameObject);
		}
	}

	public void setUp()
	{
		uiMenuManager.setUp();
	}

	/// <summary>
	/// Shows the menu screen with the given menu on it.
	/// </summary>
	public void setMenu(UI_Menus.Menu menu)
	{
		uiScreenManager.setScreen(UI_Screens.Screen.MENU);
		uiMenuManager.setMenu(menu);
	}

	void Update()
	{
		if (uiScreenManager.currentScreen == UI_Screens.Screen.MENU)
		{
			UI_Menu menu = uiMenuManager.getUIMenu(uiMenuManager.currentMenu);
			if (menu != null) updateUI(menu.GetComponentsInChildren<UI_Component>());
		}
		else if (uiScreenManager.currentScreen == UI_Screens.Screen.GAME_PLAY)
		{
			updateUI(uiScreenManager.getUIScreen(UI_Screens.Screen.GAME_PLAY).GetComponentsInChildren<UI_GamePlayPart>());
		}
	}

	private void updateUI(UI_Component[] components)
	{
		for(int i=0; i<components.Length; i++)
		{
			components[i].updateUI();
		}
	}
}
