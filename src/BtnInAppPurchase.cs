/*
 * Sends a click to the in-app purchase manager as either a restore or a cancel, depending on the
 * Inspector setting.
 */
using UnityEngine;

public class BtnInAppPurchase : MonoBehaviour {

	// stuff //////////////////////////////////////

	public Action action;

	public enum Action
	{
		RESTORE,
		CANCEL
	}

	// mono methods /////////////////////////////////////

	private void OnClick(){

		switch (action){

		case Action.RESTORE:
			InAppPurchasesManager.Instance.restore ();
			break;
		case Action.CANCEL:
			InAppPurchasesManager.Instance.cancel ();
			break;
		default:
			break;
		}
	}
}
