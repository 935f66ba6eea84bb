/*
 * End-of-game menu that shows the win panel when the car parked, or the lose panel with a reason
 * after a crash or time-out. Win details arrive separately through
 * LevelManager.onCurrentLevelCompleted, which is subscribed in setUpInitials. Opening the menu
 * only chooses which panel is visible, based on gameEndType.
 */
using UnityEngine;

public class UI_Menu_GameEnd : UI_Menu {

	public GameEnds.End				gameEndType;

	public UI_GameEnd_Win 			uiGameEndWin;
	public UI_GameEnd_Lose			uiGameEndLose;

	public UI_Menu_GameEnd()
	{
	}

	public override void setUpInitials ()
	{
		reset();

		LevelManager.onCurrentLevelCompleted += setWinValues;
	}

	void OnDestroy()
	{
		LevelManager.onCurrentLevelCompleted -= setWinValues;
	}

	protected override void menuOpened ()
	{
		reset();
		setGameEnd();
	}

	protected override void menuClosed ()
	{
		reset();
	}

	public void setGameEnd()
	{
		// reset has hidden both panels before this runs, so at most one becomes visible. Any other
		// end type leaves both hidden.
		if(gameEndType == GameEnds.End.PARKED)
		{
			NGUITools.SetActive(uiGameEndWin.mainContainer.gameObject,true);
		} 
		else if(gameEndType == GameEnds.End.CRASH)
		{
			NGUITools.SetActive(uiGameEndLose.mainContainer.gameObject,true);
			uiGameEndLose.setValues("Crashed");
		}
		else if(gameEndType == GameEnds.End.TIME_IS_UP)
		{
			NGUITools.SetActive(uiGameEndLose.mainContainer.gameObject,true);
			uiGameEndLose.setValues("Time is up");
		}
	}

	public void setWinValues(Map map, Level level)
	{
		uiGameEndWin.setValues(map, level);
	}

	public override void reset ()
	{
		NGUITools.SetActive(uiGameEndWin.mainContainer.gameObject,false);
		NGUITools.SetActive(uiGameEndLose.mainContainer.gameObject,false);
	}
}
