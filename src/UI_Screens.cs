using UnityEngine;

public class UI_Screens {

	/// <summary>
	/// MENU holds the menus; GAME_PLAY holds the parts shown while a level is played.
	/// </summary>
	public enum Screen { NONE, MENU, GAME_PLAY }
}
