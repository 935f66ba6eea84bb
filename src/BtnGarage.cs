/*
 * Garage button whose Inspector-set actionType either steps the garage to the next or previous
 * car, buys a car, or puts the current car into use. Each action is one call into the garage or
 * purchase manager.
 */
using UnityEngine;

public class BtnGarage : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////
	
	// stuff /////////////////////////////////////////////////////////////
	
	public ActionType actionType;
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){
		
		switch (actionType){
			
		case ActionType.NEXT_CAR:
			doNextCar();
			break;
		case ActionType.PREVIOUS_CAR:
			doPreviousCar();
			break;
		case ActionType.BUY_CAR:
			doBuyCar();
			break;
		case ActionType.SELECT_CAR:
			doSelectCar();
			break;
		default:
			break;
		}
	}
	
	// methods ////////////////////////////////////////////////////
	
	private void doNextCar () {
		
		Management.Instance.game.garageManager.showNextCar ();
		
	}
	
	private void doPreviousCar () {
		
		Management.Instance.game.garageManager.showPreviousCar ();
		
	}
	
	private void doBuyCar () {
		
		// The ID comes from the garage manager's carSelected and not from anything stored on this
		// button, so the purchase always targets whichever car the garage currently holds.
		Management.Instance.game.purchaseManager.purchaseCar ( Management.Instance.game.garageManager.carSelected.carID );
		
	}

	private void doSelectCar () {

		Management.Instance.game.garageManager.useCar ();
	}
	
	
	// stuff /////////////////////////////////////////////////////////////
	
	public enum ActionType
	{
		NEXT_CAR,
		PREVIOUS_CAR,
		BUY_CAR,
		SELECT_CAR	
	}
}
