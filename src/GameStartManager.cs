/*
 * Each frame of a running game, Update advances TimeManager and ParkManager and then checks the
 * end conditions. startGame takes its level from LevelManager, resets the data and managers, and
 * sets up the gameplay managers, UI parts and control buttons. Only after all that does it raise
 * isGameRunning, so Car and Detector_Crash ignore input and hits until the setup is complete.
 * endGame lowers the flags first, then counts the result, broadcasts it, saves, and shows the end
 * menu.
 */
using UnityEngine;

/// <summary>
/// Starts, pauses, restarts and ends a game. While a game runs it counts down the time, fills the
/// park progress and ends the game on PARKED, CRASH or TIME_IS_UP; leaving a paused game for the
/// home menu ends it BY_USER.
/// </summary>
public class GameStartManager : Manager {

	// stuff /////////////////////////////////////////////////////////////

	public GamePlayModes.Mode gamePlayMode;

	/// <summary>
	/// Car.FixedUpdate and Detector_Crash both read this flag.
	/// </summary>
	public bool isGameRunning;
	public bool isGamePaused;

	public Level level;

	// mono methods ////////////////////////////////////////////////////

	private void OnEnable()
	{
		// Subscribing only while enabled means that opening HOME ends a running game BY_USER, and
		// a disabled manager gets no calls.
		UI_Menu.onUIMenuOpened += handleonUIMenuOpened;
	}

	private void OnDisable()
	{
		UI_Menu.onUIMenuOpened -= handleonUIMenuOpened;
	}

	private void Update()
	{
		// The early return also skips the end checks, so a paused game can never end here.
		if (!isGameRunning || isGamePaused) return;

		Management.Instance.gamePlay.timeManager.updateTime(Time.deltaTime);
		Management.Instance.gamePlay.parkManager.updateProgress(Time.deltaTime);

		// The checks run in this order, so parking on the frame the time runs out still counts as
		// PARKED. A crash ends the game only above the allowance: an allowance of 2 ends it on the
		// third crash.
		if (Management.Instance.gamePlay.parkManager.progress >= 1) endGame(GameEnds.End.PARKED);
		else if (DataCenter.Instance.gameData.currentCrash > DataCenter.Instance.playerData.playerCrashAllowance) endGame(GameEnds.End.CRASH);
		else if (Management.Instance.gamePlay.timeManager.isTimeUp) endGame(GameEnds.End.TIME_IS_UP);
	}

	// methods ////////////////////////////////////////////////////

	public override void setUpInitials()
	{
		// Passing true includes inactive buttons, because the game-play screen may not be shown
		// yet.
		BtnVehicleControl[] controls = gamePlayScreen().GetComponentsInChildren<BtnVehicleControl>(true);
		for(int i=0; i<controls.Length; i++)
		{
			controls[i].setUpInitials();
		}
	}

	public void startGame(GamePlayModes.Mode mode)
	{
		// For PLAY_NEXT this call can move the selected level forward. A null result leaves every
		// flag and the running state as they were.
		Level readyLevel = Management.Instance.game.levelManager.readyLevel();
		if (readyLevel == null)
		{
			log("No level to play");
			return;
		}

		gamePlayMode = mode;
		level = readyLevel;
		isGamePaused = false;
		// Clears a freeze left over from a paused game.
		Time.timeScale = 1;

		// The crash count and the other game data are cleared before the managers reset, so the
		// first Update compares fresh values.
		DataCenter.Instance.gameData.resetForNewGame();
		Management.Instance.resetAllManagers();
		resetControls();

		Management.Instance.gamePlay.timeManager.startCountDown(level.time);
		Management.Instance.gamePlay.parkManager.setUp(level.parkObject);
		Management.Instance.game.vehicleManagerAdapter.setUpVehicle(level);

		LevelVehicle[] levelVehicles = level.GetComponentsInChildren<LevelVehicle>(true);
		for(int i=0; i<levelVehicles.Length; i++)
		{
			levelVehicles[i].randomizeColors();
		}

		UI_MainManager.Instance.uiScreenManager.setScreen(UI_Screens.Screen.GAME_PLAY);

		UI_GamePlayPart[] parts = gamePlayScreen().GetComponentsInChildren<UI_GamePlayPart>(true);
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i].setActivePart(true);
			parts[i].setUp();
		}

		BtnVehicleControl[] controls = gamePlayScreen().GetComponentsInChildren<BtnVehicleControl>(true);
		for (int i = 0; i < controls.Length; i++)
		{
			controls[i].setUpBeforeRun();
			controls[i].isActive = true;
		}

		DataCenter.Instance.appAnalyticsData.increaseCountGamePlayMode(mode, true);

		// Set last so that Update, Car and Detector_Crash act only on a fully prepared level.
		isGameRunning = true;
		log("Game started: " + level.name);
	}

	/// <summary>
	/// A paused game stops its time; resuming shows the game again.
	/// </summary>
	public void pauseGame(bool pause)
	{
		isGamePaused = pause;
		// A time scale of 0 freezes physics and makes Time.deltaTime 0.
		Time.timeScale = pause ? 0 : 1;

		if (!pause) UI_MainManager.Instance.uiScreenManager.setScreen(UI_Screens.Screen.GAME_PLAY);
	}

	/// <summary>
	/// Plays the same level again from its start.
	/// </summary>
	public void restartGame()
	{
		// Without PLAY_SELECTED, a PLAY_NEXT left over from before would make readyLevel advance
		// past this level.
		Management.Instance.game.levelManager.levelPlay = LevelManager.LevelPlay.PLAY_SELECTED;
		startGame(gamePlayMode);
	}

	public void endGame(GameEnds.End gameEndType)
	{
		// Lowering the flag first stops Update from ending the game a second time, and makes a
		// HOME menu opened later skip endGame.
		isGameRunning = false;
		isGamePaused = false;
		// A game ended from pause would otherwise stay frozen.
		Time.timeScale = 1;

		resetControls();

		AppAnalyticsData analytics = DataCenter.Instance.appAnalyticsData;
		analytics.increaseCountGameEnd(gameEndType, false);

		// The level is completed before the broadcast, so listeners already see its results and
		// the new totals.
		if (gameEndType == GameEnds.End.PARKED)
		{
			Management.Instance.game.levelManager.completeCurrentLevel(Management.Instance.gamePlay.timeManager.getTimeLeftPercentage());
			analytics.increaseCountUniversal(AppAnalyticsData.CountsUniversal.TOTAL_GAME_WIN, false);
			analytics.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.GAME_WIN);
		}
		else if (gameEndType != GameEnds.End.BY_USER)
		{
			analytics.increaseCountUniversal(AppAnalyticsData.CountsUniversal.TOTAL_GAME_FAIL, false);
			analytics.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.GAME_FAIL);
		}

		GameEnd.broadcastGameEnd(gameEndType);

		// Only the game data and analytics are saved here; LevelManager saves the level data
		// itself.
		DataCenter.Instance.gameData.save();
		analytics.save();

		// A game left for the home menu is already there.
		if (gameEndType != GameEnds.End.BY_USER)
		{
			((UI_Menu_GameEnd)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.GAME_END)).gameEndType = gameEndType;
			UI_MainManager.Instance.setMenu(UI_Menus.Menu.GAME_END);
		}

		log("Game ended: " + gameEndType.ToString());
	}

	public void handleonUIMenuOpened(UI_Menus.Menu uiMenuType)
	{
		if (uiMenuType == UI_Menus.Menu.HOME && isGameRunning) endGame(GameEnds.End.BY_USER);
	}

	private void resetControls()
	{
		BtnVehicleControl[] controls = gamePlayScreen().GetComponentsInChildren<BtnVehicleControl>(true);
		for(int i=0; i<controls.Length; i++)
		{
			controls[i].reset();
		}

		UI_GamePlayPart[] parts = gamePlayScreen().GetComponentsInChildren<UI_GamePlayPart>(true);
		for(int i=0; i<parts.Length; i++)
		{
			parts[i].reset();
		}

		Management.Instance.gamePlay.vehicleInput.reset();
	}

	private UI_Screen gamePlayScreen()
	{
		return UI_MainManager.Instance.uiScreenManager.getUIScreen(UI_Screens.Screen.GAME_PLAY);
	}

	/// <summary>
	/// Printing needs both this manager's isLog and MasterDebug.isLog.
	/// </summary>
	void log(string info) {if(isLog) MasterDebug.log("GameStartManager: " + info);}
}
