using UnityEngine;

/// <summary>
/// Handbrake button: each frame while held it flags the brake and sets the handbrake to 1. On
/// release it clears only the flag.
/// </summary>
public class BtnBreak : BtnVehicleControl {
	
	protected override void pressingUpdate (){

		Management.Instance.gamePlay.vehicleInput.isButtonBreakPressing = true;

		Management.Instance.gamePlay.vehicleInput.setHandBrake (1);
	}
	
	protected override void notPressingUpdate (){
		
		Management.Instance.gamePlay.vehicleInput.isButtonBreakPressing = false;

	}

}
