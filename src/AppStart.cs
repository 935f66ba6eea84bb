using UnityEngine;

/// <summary>
/// The game's start: sets up the managers and the UI, counts the app opening and opens the home
/// menu.
/// </summary>
public class AppStart : MonoBehaviour {

	void Start()
	{
		Management.Instance.setUp();
		UI_MainManager.Instance.setUp();

		DataCenter.Instance.appAnalyticsData.increaseCountUniversal(AppAnalyticsData.CountsUniversal.APP_OPEN, true);

		UI_MainManager.Instance.setMenu(UI_Menus.Menu.HOME);
	}
}
