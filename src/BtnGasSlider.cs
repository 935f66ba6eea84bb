/*
 * Gas control driven by an NGUI slider. While pressed it flags gas and feeds the slider value to
 * the motor each frame; on release or reset the slider goes back to 0.
 */
using UnityEngine;

public class BtnGasSlider : BtnVehicleControl {

	// references ////////////////////////////////////////////////////////
	
	public UISlider gasSlider;
	
	// stuff /////////////////////////////////////////////////////////////
	
	// mono methods ////////////////////////////////////////////////////

	// methods ////////////////////////////////////////////////////
	
	
	protected override void pressingUpdate (){
				
		Management.Instance.gamePlay.vehicleInput.isButtonGasPressing = true;
		
		// The slider value is passed unchanged, so the slider's 0 to 1 range becomes the motor
		// input range.
		Management.Instance.gamePlay.vehicleInput.setMotorEngine ( gasSlider.value );
				
	}
	
	protected override void notPressingUpdate (){
		
		Management.Instance.gamePlay.vehicleInput.isButtonGasPressing = false;
		gasSlider.value = 0;
	}
	
	protected override void resetContinue (){
		
		gasSlider.value = 0;
	}

}
