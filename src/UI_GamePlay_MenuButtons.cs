/*
 * Game-play part that holds the pause and camera buttons. It tags itself MENU_BUTTONS on setUp and
 * shows or hides both buttons along with the part.
 */
using UnityEngine;

public class UI_GamePlay_MenuButtons : UI_GamePlayPart {

	////////////////////////////////////////////
    public UIButton btnPause;

	public UIButton btnCamera;
	////////////////////////////////////////////

    public override void setUp()
    {
        base.setUp();

        uiGamePlayPartType = UI_GamePlays.Part.MENU_BUTTONS;
    }

    public override void setActivePart(bool active)
    {
        base.setActivePart(active);

        NGUITools.SetActive(btnPause.gameObject, active);
		NGUITools.SetActive(btnCamera.gameObject, active);
    }
}
