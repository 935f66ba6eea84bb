/*
 * Pause menu with no labels of its own to refresh.
 */
using UnityEngine;

public class UI_Menu_Pause : UI_Menu {

	public UI_Menu_Pause()
	{
	}

	public override void updateUI()
	{
	}
}
