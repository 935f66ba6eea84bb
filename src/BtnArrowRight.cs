using UnityEngine;

/// <summary>
/// Right steering arrow: each frame while held it flags the right button and steers fully right
/// with 1. On release it clears only the flag.
/// </summary>
public class BtnArrowRight : BtnVehicleControl {
	
	protected override void pressingUpdate (){
		
		Management.Instance.gamePlay.vehicleInput.isButtonRightPressing = true;

		Management.Instance.gamePlay.vehicleInput.setSteerWheel (1);

	}
	
	protected override void notPressingUpdate (){
		
		Management.Instance.gamePlay.vehicleInput.isButtonRightPressing = false;

	}

}
