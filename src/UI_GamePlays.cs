/*
 * Holds the Part enum that names each game-play UI part, with NONE as its first value.
 */
using UnityEngine;

public class UI_GamePlays {
	
	// stuff /////////////////////////////////////////

	public enum Part{
		
		NONE,

		TELEMETRY,

		PLAYER,

		VEHICLE_CONTROLS,

		TAXI,

		DRIFT,

		MENU_BUTTONS,

		FREE,

		QUEST_INFO,

		NEAR_MISS,

		CHALLANGE_COMMONS,

        PARK_INDICATOR,

        CRASH
	}
}
