using Xunit;

public class LevelTests : GameTest
{
	static LevelManager levels { get { return Management.Instance.game.levelManager; } }

	[Fact]
	public void BrowseUnlockAMapAndALevelWithMoneyThenPlay()
	{
		run("click btnPlay", "click btnNextMap");
		string harbor = screen();
		Assert.Contains("lblMapName: Harbor", harbor);
		Assert.Contains("[btnUnlockMap]", harbor);
		Assert.DoesNotContain("[btnOpenLevels]", harbor);

		run("click btnUnlockMap");
		Assert.Contains("lblHeadline: Not enough money", screen());
		Assert.False(levels.getMap(LevelData.Maps.MAP_002).isMapUnlocked);

		gameData.totalMoney = 1000000;
		run("click btnUnlockMap");
		Assert.Equal(750000, gameData.totalMoney);
		Assert.Contains("[btnOpenLevels]", screen());

		run("click btnOpenLevels", "click btnUnlockLevel");
		Assert.Equal(700000, gameData.totalMoney);
		string grid = screen();
		Assert.Contains("lblLevelNumber: 2", grid);
		Assert.DoesNotContain("btnUnlockLevel", grid);

		restart();
		Assert.True(levels.getMap(LevelData.Maps.MAP_002).getLevel(LevelData.Levels.LEVEL_002).isLevelUnlocked);
		run("click btnPlay", "click btnNextMap", "click btnOpenLevels", "click btnLevel");
		Assert.Contains("screen GAME_PLAY", screen());
		Assert.Equal(LevelData.Maps.MAP_002, levels.mapIDSelected);
	}

	[Fact]
	public void MapLookupsStopAtTheEnds()
	{
		Assert.Equal(LevelData.Maps.MAP_001, levels.getMapByIndex(0).mapID);
		Assert.Null(levels.getMapByIndex(-1));
		Assert.Null(levels.getMapByIndex(3));
		Assert.Null(levels.getPreviousMap(LevelData.Maps.MAP_001));
		Assert.Equal(LevelData.Maps.MAP_001, levels.getPreviousMap(LevelData.Maps.MAP_002).mapID);
		Map downtown = levels.getMap(LevelData.Maps.MAP_001);
		Assert.Null(downtown.getNextLevel(LevelData.Levels.LEVEL_003));
		Assert.Equal(LevelData.Levels.LEVEL_002, downtown.getNextLevel(LevelData.Levels.LEVEL_001).levelID);

		run("click btnPlay");
		Assert.DoesNotContain("btnPreviousMap", screen());
		run("click btnNextMap", "click btnNextMap");
		string last = screen();
		Assert.Contains("lblComingSoon: Coming soon", last);
		Assert.DoesNotContain("btnNextMap", last);
		Assert.DoesNotContain("btnUnlockMap", last);
		run("click btnPreviousMap");
		Assert.Contains("lblMapName: Harbor", screen());
	}

	[Fact]
	public void TheGridShowsLocksStarsAndTicksAndLockedLevelsDoNothing()
	{
		LevelData data = DataCenter.Instance.levelData;
		data.setLevelCompleted(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001, true, false);
		data.setLevelStarts(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001, 2, false);
		data.setLevelUnlocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002, true, false);
		run("click btnPlay", "click btnOpenLevels");

		UI_Menu_Level menu = (UI_Menu_Level)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS);
		Assert.Equal(3, menu.uiLevelsList.Count);
		UI_Level_Template first = menu.uiLevelsList[0], second = menu.uiLevelsList[1], third = menu.uiLevelsList[2];
		Assert.True(first.spriteStar02.gameObject.activeSelf);
		Assert.False(first.spriteStar03.gameObject.activeSelf);
		Assert.True(first.spriteTick.gameObject.activeSelf);
		Assert.False(second.spriteTick.gameObject.activeSelf);
		Assert.True(third.locked.activeSelf);
		Assert.True(third.btnLevel.isLocked);

		third.btnLevel.btnClick();
		Assert.False(Management.Instance.game.gameStartManager.isGameRunning);

		run("click btnBack", "click btnOpenLevels");
		Assert.Equal(3, menu.levelsGridParent.transform.childCount);
	}
}
