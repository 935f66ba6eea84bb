/*
 * Plays levels through typed lines: driving, switching camera and parking to win, crashing or
 * running out of time, pause, restart and next level, the star thresholds, the arrow controls and
 * the steering wheel, and a few engine-driven behaviours built by hand. startLevelOne and park
 * bundle the common sequences, and the checks read both the printed screen and the managers behind
 * it.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	static GameStartManager game { get { return Management.Instance.game.gameStartManager; } }
	static VehicleInput input { get { return Management.Instance.gamePlay.vehicleInput; } }

	/// <summary>
	/// Play, open the first map's levels, and press the first level button.
	/// </summary>
	void startLevelOne() { run("click btnPlay", "click btnOpenLevels", "click btnLevel"); }

	/// <summary>
	/// All four wheel detectors enter the spot, then 2.5 s pass so the parked state lasts long
	/// enough to end the game.
	/// </summary>
	void park() { run("enter FRONT_LEFT", "enter FRONT_RIGHT", "enter BACK_LEFT", "enter BACK_RIGHT", "wait 2.5"); }

	[Fact]
	public void DriveSwitchCameraAndParkToWin()
	{
		startLevelOne();
		string play = screen();
		// Level one gives 30 s and the default allowance of three crashes.
		Assert.Contains("lblTime: 0:30", play);
		Assert.Contains("lblCrash: 0/3", play);
		Assert.Contains("camera Camera_Follow", play);

		// A second of full gas takes the car above speed 2; the camera button switches from the
		// follow camera to the top one.
		run("slide gasSlider 1", "wait 1", "click btnCamera");
		Assert.True(Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed > 2);
		Assert.Contains("camera Camera_Top", screen());

		run("enter FRONT_LEFT", "enter FRONT_RIGHT", "enter BACK_LEFT", "enter BACK_RIGHT");
		Assert.Contains("lblParked: Parked", screen());
		run("wait 2.5");

		string win = screen();
		Assert.Contains("menu GAME_END", win);
		// Three stars pay 3,000 for the level; the total also holds 5,000 more, the sum the first
		// reward pays in ShopTests, which this score of 300 passes.
		Assert.Contains("lblCash: $3,000", win);
		Assert.Contains("lblScore: 300", win);
		Assert.Contains("(spriteStar03)", win);
		Assert.Contains("[btnNextLevel]", win);
		Assert.Equal(3000 + 5000, gameData.totalMoney);
		Assert.Equal(300, gameData.totalScore);

		LevelData levels = DataCenter.Instance.levelData;
		Assert.True(levels.getLevelCompleted(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));
		Assert.Equal(3, levels.getLevelStars(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));
		// Winning level one unlocks level two and counts one win.
		Assert.True(levels.getLevelUnlocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002));
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.getCountUniversal(AppAnalyticsData.CountsUniversal.TOTAL_GAME_WIN));
	}

	[Fact]
	public void CrashesPastTheAllowanceEndTheGame()
	{
		startLevelOne();
		// Three crashes reach the allowance and the game goes on; the fourth ends it.
		run("hit Cone", "hit Barrier", "hit ParkedCar");
		Assert.Contains("lblCrash: 3/3", screen());
		Assert.True(game.isGameRunning);
		run("hit Cone");
		Assert.Contains("lblGameEnd: Crashed", screen());
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.getCountUniversal(AppAnalyticsData.CountsUniversal.TOTAL_GAME_FAIL));
	}

	[Fact]
	public void RunningOutOfTimeEndsTheGame()
	{
		startLevelOne();
		// After 29.5 s half a second is left and the label shows 0:01, so the shown time is
		// rounded up.
		run("wait 29.5");
		Assert.Contains("lblTime: 0:01", screen());
		run("wait 1");
		Assert.Contains("lblGameEnd: Time is up", screen());
	}

	[Fact]
	public void PauseStopsTheTimerResumeGoesOnAndHomeEndsByUser()
	{
		// Captures the end reason through the static onGameEnd event.
		GameEnds.End ended = GameEnds.End.NONE;
		GameEnd.onGameEnd += e => ended = e;
		startLevelOne();
		run("wait 2", "click btnPause");
		// The countdown read while paused must not move during 5 s of waiting.
		float left = Management.Instance.gamePlay.timeManager.countDown;
		run("wait 5");
		Assert.Equal(left, Management.Instance.gamePlay.timeManager.countDown);
		Assert.Contains("menu PAUSE", screen());

		run("click btnResume", "wait 1");
		// After resume a second of waiting lowers it.
		Assert.True(Management.Instance.gamePlay.timeManager.countDown < left);

		run("click btnPause", "click btnHome");
		Assert.Equal(GameEnds.End.BY_USER, ended);
		Assert.False(game.isGameRunning);
		Assert.Contains("menu HOME", screen());
	}

	[Fact]
	public void RestartReplaysTheSameLevelAndNextPlaysTheFollowingOne()
	{
		startLevelOne();
		// A restart mid-level clears the crash and sets the timer back to 30 s, compared to one
		// decimal place.
		run("hit Cone", "wait 3", "click btnPause", "click btnRestart");
		Assert.Equal(0, gameData.currentCrash);
		Assert.Equal(30f, Management.Instance.gamePlay.timeManager.countDown, 1);

		park();
		// Next after winning plays level two, which gives 40 s.
		run("click btnNextLevel");
		Assert.Equal(LevelData.Levels.LEVEL_002, game.level.levelID);
		Assert.Contains("lblTime: 0:40", screen());
	}

	[Fact]
	public void StarsFollowTheTimeLeft()
	{
		// 50 is the lowest value here for three stars; just below it gives two, and 10 gives one.
		Assert.Equal(3, Level.getStars(50));
		Assert.Equal(2, Level.getStars(49.9f));
		Assert.Equal(2, Level.getStars(25));
		Assert.Equal(1, Level.getStars(10));

		startLevelOne();
		// 21 s plus the 2.5 s wait to park leave about 6.5 of the 30 s, which earns one star and
		// 1,000 cash, against 3,000 for three stars.
		run("wait 21");
		park();
		Assert.Contains("(spriteStar01)", screen());
		Assert.DoesNotContain("(spriteStar02)", screen());
		Assert.Equal(1000, gameData.currentMoney);
	}

	[Fact]
	public void ReleasedControlsStopActing()
	{
		// Set in memory before the level starts so the arrow buttons are used.
		DataCenter.Instance.settingData.vehicleControl = SettingsData.VehicleControl.ARROW;
		startLevelOne();
		// Full gas gives motor 1, the brake button hand brake 1 and the left button steer -1.
		run("slide gasSlider 1", "press btnBrake", "press btnLeft");
		Assert.Equal(1, input.getMotor());
		Assert.Equal(1, input.getHandBrake());
		Assert.Equal(-1, input.getSteer());

		// Releasing each control sets its value back to 0.
		run("release gasSlider", "release btnBrake", "release btnLeft");
		Assert.Equal(0, input.getMotor());
		Assert.Equal(0, input.getHandBrake());
		Assert.Equal(0, input.getSteer());

		// The gear button switches to reverse and the gear sprite shows R.
		run("click btnGear");
		Assert.False(input.gearForward);
		Assert.Contains("(spriteR gear_R)", screen());
	}

	[Fact]
	public void TheWheelSteersWhileDraggedAndTurnsBackWhenReleased()
	{
		startLevelOne();
		((UI_GamePlay_VehicleControls)Object.FindObjectOfType(typeof(UI_GamePlay_VehicleControls))).setActivePart(true);
		Assert.DoesNotContain("[btnLeft]", screen());
		// Dragging the wheel to the right of where it was touched gives a positive steer.
		run("wait 1.1", "touch wheel 200 250", "drag wheel 300 150");
		Assert.True(input.getSteer() > 0.1f);

		// Released, the wheel turns back within a second until steer is 0.
		run("release wheel", "wait 1");
		Assert.Equal(0, input.getSteer());
	}

	[Fact]
	public void LevelVehiclesGetAColourAtStart()
	{
		// Read before the level starts; starting must give the body a different colour, compared
		// as text.
		Renderer body = Player.find("Body").GetComponent<Renderer>();
		Color before = body.material.color;
		startLevelOne();
		Assert.NotEqual(before.ToString(), body.material.color.ToString());
	}

	[Fact]
	public void EngineDrivenBehavioursMoveTheirObjects()
	{
		// The spinners are built directly under the scene root, outside any level.
		GameObject parent = Scene.go("Spinners", Scene.root);
		RotateX x = Scene.go("X", parent).AddComponent<RotateX>();
		RotateZ z = Scene.go("Z", parent).AddComponent<RotateZ>();
		RotateY y = Scene.go("Y", parent).AddComponent<RotateY>();
		y.speed = 90;
		y.ignoreTimeScale = true;
		GameObject body = Scene.go("Body", parent);
		body.AddComponent<Rigidbody>();
		body.AddComponent<RigidbodyRotateY>();
		MoveUpAndDown mover = Scene.go("Mover", parent).AddComponent<MoveUpAndDown>();

		// With time stopped only Y, which ignores time scale, turns: 90 degrees per second for 0.5
		// s is 45, while the mover stays at 0.
		Time.timeScale = 0;
		run("wait 0.5");
		Assert.Equal(45f, y.transform.eulerAngles.y, 1);
		Assert.Equal(0f, mover.transform.localPosition.y, 3);

		// At normal speed 0.1 s turns X and Z, brings the body to 10 degrees and lifts the mover
		// by 0.1.
		Time.timeScale = 1;
		run("wait 0.1");
		Assert.NotEqual(0f, x.transform.eulerAngles.x);
		Assert.NotEqual(0f, z.transform.eulerAngles.z);
		Assert.Equal(10f, body.transform.eulerAngles.y, 1);
		Assert.Equal(0.1f, mover.transform.localPosition.y, 2);
	}
}
