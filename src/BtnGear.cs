/*
 * Drive/reverse toggle: each click flips vehicleInput.gearForward. It shows spriteD for forward or
 * spriteR for reverse, never both at once. A reset always returns it to forward.
 */
using UnityEngine;

public class BtnGear : BtnVehicleControl {

	// references ////////////////////////////////////////////////////////
	
	public UISprite spriteD;
	
	public UISprite spriteR;
	
	// stuff /////////////////////////////////////////////////////////////
	
	// mono methods ////////////////////////////////////////////////////

	protected override void click (){
		
		changeGear();
	}
	
	
	
	
	// methods ////////////////////////////////////////////////////
	
	
	private void changeGear () {

		// The current gear is read from vehicleInput and not from a local field, so the toggle
		// starts from whatever gear was last set, even if it was set somewhere else.
		setGear ( ! Management.Instance.gamePlay.vehicleInput.gearForward );

	}

	public void setGear ( bool gearForward ) {

		if ( gearForward ) {

			Management.Instance.gamePlay.vehicleInput.gearForward = true;

			NGUITools.SetActive(spriteD.gameObject, true);

			NGUITools.SetActive(spriteR.gameObject, false);
			
		} else {

			Management.Instance.gamePlay.vehicleInput.gearForward = false;
			
			NGUITools.SetActive(spriteD.gameObject, false);
			
			NGUITools.SetActive(spriteR.gameObject, true);
			
		}

	}

	protected override void resetContinue (){ 

		setGear ( true ); 

	}
}
