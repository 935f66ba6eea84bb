/*
 * Vehicle-control part that chooses between the steering wheel and the arrow buttons based on the
 * saved vehicleControl setting. setUp tags the part, calls setActivePart(false) and applies the
 * choice. Showing the part applies the choice again each time.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControls : UI_GamePlayPart {

	// references ///////////////////////////////////////
	public GameObject wheel;
	 
	public GameObject arrows;

	// methods /////////////////////////////////////////////

	public override void setUp(){
		
		base.setUp();
		
		uiGamePlayPartType = UI_GamePlays.Part.VEHICLE_CONTROLS;
		
		setActivePart(false);
		
		setUpUIforMotorControl();
		
		setUpUIforDirectionControl();
	}

	private void setUpUIforMotorControl () {
		
		if ( Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.USER_CONTROLLED || Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.GAS_SLIDER ) {}
		else if ( Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.NON_STOP ) {}
	}
	
	private void setUpUIforDirectionControl () {
		
		//select control
		if ( DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.WHEEL ) {

			NGUITools.SetActive(arrows.gameObject, false);

			NGUITools.SetActive(wheel.gameObject, true);
		}
		
		if ( DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW ) {
			
			NGUITools.SetActive(wheel.gameObject, false);

			NGUITools.SetActive(arrows.gameObject, true);
		}
	}

	public override void setActivePart ( bool active ) {
		
		base.setActivePart (active);
		
		// Hides both wheel and arrows; shown, only the chosen control stays on.
		NGUITools.SetActive(wheel.gameObject, active);

		NGUITools.SetActive(arrows.gameObject, active);

		// This runs after both controls are switched on, so the control that was not chosen is
		// turned off again. Hiding the part needs no second step.
		if ( active ) setUpUIforDirectionControl();

	}
}
