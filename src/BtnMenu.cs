/*
 * Opens the menu chosen in the Inspector on click. It first counts PAUSE and HOME clicks in the
 * non-persistent analytics data.
 */
using UnityEngine;

public class BtnMenu : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////

	// stuff /////////////////////////////////////////////////////////////
	
	public UI_Menus.Menu menuType;
	
	// mono methods ////////////////////////////////////////////////////

	private void OnClick(){
		// The two checks are separate, but a button has only one menuType, so at most one count
		// goes up per click.
		if ( menuType == UI_Menus.Menu.PAUSE ) {
			DataCenter.Instance.appAnalyticsData.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.PAUSE_CLICK);
		}
		if ( menuType == UI_Menus.Menu.HOME ) {
			DataCenter.Instance.appAnalyticsData.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.HOME_CLICK);
		}

		// If the click comes from the game-play screen, the game is paused before the menu opens;
		// on any other screen the menu just opens.
		if ( UI_MainManager.Instance.uiScreenManager.currentScreen == UI_Screens.Screen.GAME_PLAY ) {

			Management.Instance.game.gameStartManager.pauseGame ( true );

			UI_MainManager.Instance.setMenu ( menuType );

		} else {

			UI_MainManager.Instance.setMenu ( menuType );
		}
	}
	
	// methods ////////////////////////////////////////////////////

}
