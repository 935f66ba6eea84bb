/*
 * Walks the level side of the menus: browsing maps, unlocking a map and a level with money,
 * starting a level, the grid's locks, stars and ticks, and a locked map that must not start a
 * game. Results are checked both on screen and in LevelManager or LevelData, and unlocks are
 * checked again after restart().
 */
using Xunit;

public class LevelTests : GameTest
{
	static LevelManager levels { get { return Management.Instance.game.levelManager; } }

	[Fact]
	public void BrowseUnlockAMapAndALevelWithMoneyThenPlay()
	{
		// Play opens on the first map; next shows the second, Harbor, which is locked: an unlock
		// button and no way into its levels.
		run("click btnPlay", "click btnNextMap");
		string harbor = screen();
		Assert.Contains("lblMapName: Harbor", harbor);
		Assert.Contains("[btnUnlockMap]", harbor);
		Assert.DoesNotContain("[btnOpenLevels]", harbor);
		Assert.Contains("[btnPreviousMap]", harbor);

		// Past the last map is a coming-soon page with no next and no unlock button.
		run("click btnNextMap");
		string last = screen();
		Assert.Contains("lblComingSoon: Coming soon", last);
		Assert.DoesNotContain("btnNextMap", last);
		Assert.DoesNotContain("btnUnlockMap", last);

		// Unlocking Harbor costs 250,000: 1,000,000 becomes 750,000.
		gameData.totalMoney = 1000000;
		run("click btnPreviousMap");
		run("click btnUnlockMap");
		Assert.Equal(750000, gameData.totalMoney);
		Assert.Contains("[btnOpenLevels]", screen());

		// Unlocking a level costs 50,000 more, 750,000 to 700,000, and the unlock button goes
		// away.
		run("click btnOpenLevels", "click btnUnlockLevel");
		Assert.Equal(700000, gameData.totalMoney);
		string grid = screen();
		Assert.Contains("lblLevelNumber: 2", grid);
		Assert.DoesNotContain("btnUnlockLevel", grid);

		// The unlock is read back from the saved data after the restart.
		restart();
		Assert.True(levels.getMap(LevelData.Maps.MAP_002).getLevel(LevelData.Levels.LEVEL_002).isLevelUnlocked);
		run("click btnPlay", "click btnNextMap", "click btnOpenLevels", "click btnLevel");
		Assert.Contains("screen GAME_PLAY", screen());
		Assert.Equal(LevelData.Maps.MAP_002, levels.mapIDSelected);
	}

	[Fact]
	public void ContinueOnABrowsedLockedMapStartsNothing()
	{
		// Harbor is only browsed, not unlocked, so continuing from home starts no game and spends
		// nothing.
		run("click btnPlay", "click btnNextMap", "click btnBack", "click btnContinue");
		Assert.Contains("menu HOME", screen());
		Assert.False(Management.Instance.game.gameStartManager.isGameRunning);
		Assert.Equal(0, gameData.totalMoney);
	}

	[Fact]
	public void TheGridShowsLocksStarsAndTicksAndLockedLevelsDoNothing()
	{
		// Set in memory before the grid opens: level 1 done with two stars, level 2 open, level 3
		// left locked.
		LevelData data = DataCenter.Instance.levelData;
		data.setLevelCompleted(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001, true, false);
		data.setLevelStars(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001, 2, false);
		data.setLevelUnlocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002, true, false);
		run("click btnPlay", "click btnOpenLevels");

		UI_Menu_Level menu = (UI_Menu_Level)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS);
		Assert.Equal(3, menu.uiLevelsList.Count);
		UI_Level_Template first = menu.uiLevelsList[0], second = menu.uiLevelsList[1], third = menu.uiLevelsList[2];
		// Two stars show the second star but not the third; the completed first level has a tick,
		// the open second one none.
		Assert.True(first.spriteStar02.gameObject.activeSelf);
		Assert.False(first.spriteStar03.gameObject.activeSelf);
		Assert.True(first.spriteTick.gameObject.activeSelf);
		Assert.False(second.spriteTick.gameObject.activeSelf);
		Assert.True(third.locked.activeSelf);
		Assert.True(third.btnLevel.isLocked);

		// Clicking the locked button directly still starts no game.
		third.btnLevel.btnClick();
		Assert.False(Management.Instance.game.gameStartManager.isGameRunning);

		// Reopening the grid must not add rows: it still has three children.
		run("click btnBack", "click btnOpenLevels");
		Assert.Equal(3, menu.levelsGridParent.transform.childCount);
	}
}
