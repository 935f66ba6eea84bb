/*
 * Sends an NGUI click on a game button to one action chosen in the Inspector through actionType.
 * The actions are going back to the previous menu, resuming a paused game and restarting it.
 * REWARDS_CHECK calls a method with an empty body, and NEXT has no case, so it falls to default.
 */
using UnityEngine;

public class BtnActionGame : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////

	// stuff /////////////////////////////////////////////////////////////
	
	public ActionType actionType;
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){
		
		switch (actionType){
			
		case ActionType.MENU_BACK:
			doMenuBack();
			break;
		case ActionType.RESUME:
			doResume();
			break;
		case ActionType.RESTART:
			doRestart();
			break;
		
		case ActionType.REWARDS_CHECK:
			doCheckRewards();
			break;
		default:
			break;
		}
	}
	
	// methods ////////////////////////////////////////////////////
	
	private void doMenuBack () {
		
		UI_MainManager.Instance.uiMenuManager.setPreviousMenu ();
		
	}
	
	private void doResume () {

		// Passing false takes the game out of pause, while BtnMenu passes true to pause it.
		Management.Instance.game.gameStartManager.pauseGame ( false );
		
	}
	
	private void doRestart () {
		
		Management.Instance.game.gameStartManager.restartGame ();
		
	}
	
	private void doCheckRewards (){


	}
	
	// stuff /////////////////////////////////////////////////////////////
	
	public enum ActionType
	{
		MENU_BACK,
		RESTART,
		RESUME,
		NEXT,
		REWARDS_CHECK
		
	}
}
