/*
 * Left steering arrow: each frame while held it flags the left button and steers fully left with
 * -1. On release it clears only the flag.
 */
using UnityEngine;

public class BtnArrowLeft : BtnVehicleControl {
	
	protected override void pressingUpdate (){

		Management.Instance.gamePlay.vehicleInput.isButtonLeftPressing = true;
		
		Management.Instance.gamePlay.vehicleInput.setSteerWheel (-1);

	}
	
	protected override void notPressingUpdate (){

		Management.Instance.gamePlay.vehicleInput.isButtonLeftPressing = false;
	}

}
