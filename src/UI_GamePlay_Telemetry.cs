/*
 * Telemetry HUD part that writes and toggles only the speed and countdown-time labels. The
 * distance and gear labels and the speed arrow are declared but not used here.
 */
using UnityEngine;

public class UI_GamePlay_Telemetry : UI_GamePlayPart {

	// references ////////////////////////////////////////

	public GameObject mainContainer;
	
	public UILabel lblSpeed;

	public UILabel lblDistance;
	
	public UILabel lblGear;

	public UILabel lblTime;

	public UISprite spriteSpeedArrow;

	// methods ////////////////////////////////////////

	public override void setUp(){

		// Unlike the other parts shown, this setUp does not call base.setUp().
		uiGamePlayPartType = UI_GamePlays.Part.TELEMETRY;
	}

	public override void updateUI (){

		// Multiplying by 3.6 turns metres per second into kilometres per hour, so a speed of 10
		// shows as 36 kph.
		lblSpeed.text = (Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed * 3.6f).ToString("0") + " kph";

		lblTime.text = Management.Instance.gamePlay.timeManager.getCountDownAsString();
	}

	public override void setActivePart (bool active){
		
		NGUITools.SetActive(mainContainer.gameObject, active);

		NGUITools.SetActive(lblSpeed.gameObject, active);

		NGUITools.SetActive(lblTime.gameObject, active);

	}
}
