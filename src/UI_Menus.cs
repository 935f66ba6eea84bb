/*
 * Lists the menu screens. NONE is the first value and so the enum's default.
 */
using UnityEngine;

public class UI_Menus  {

	public enum Menu
	{

		NONE,
		HOME,
		SETTINGS,
		PAUSE,
		LEVELS,
		LEVELS_MAP,
		GAME_END,
		MAP,
		GARAGE,
		STORE,
		HELP,
		CREDITS,
		REWARDS,
		TEST,
		TRY_GAMES,
		PROMO
	}
}
