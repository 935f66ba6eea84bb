/*
 * Sends a click to the game service manager according to serviceType. Showing leaderboards passes
 * false or true depending on actionType, and submitting calls submitLeaderboards on its own. The
 * two achievement types are matched but do nothing.
 */
using UnityEngine;

public class BtnGameService : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////
	
	// stuff /////////////////////////////////////////////////////////////
	
	public GameServices.ServiceType serviceType;

	public ActionType actionType = ActionType.SUMBIT_AND_SHOW;
	
	public enum ActionType {
		
		SHOW,
		SUMBIT_AND_SHOW
	}
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){
		
		switch (serviceType){
			
		case GameServices.ServiceType.SHOW_LEADERBOARDS:
			if ( actionType == ActionType.SHOW ) {
				GameServiceManager.Instance.showLeaderboards ( false );
			} else if ( actionType == ActionType.SUMBIT_AND_SHOW ) {
				// SUMBIT_AND_SHOW, the default action, passes true, where SHOW passes false.
				GameServiceManager.Instance.showLeaderboards ( true );
			}
			break;
		case GameServices.ServiceType.SUBMIT_LEADERBOARDS:
			GameServiceManager.Instance.submitLeaderboards ();
			break;
		case GameServices.ServiceType.SHOW_ACHIEVEMENTS:
			break;
		case GameServices.ServiceType.SUBMIT_ACHIEVEMENTS:
			break;
		default:
			break;
		}
	}
	
	
}
