using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The maps under it, the selected map and level, and what a won level unlocks and pays.
/// </summary>
public class LevelManager : Manager {

	public enum LevelPlay { PLAY_SELECTED, PLAY_NEXT }

	public List<Map> mapList;

	public LevelData.Maps mapIDSelected;
	public LevelData.Levels levelIDSelected;
	public LevelPlay levelPlay;

	public delegate void LevelCompletedEventHandler(Map map, Level level);
	public static event LevelCompletedEventHandler onCurrentLevelCompleted;

	private void Awake()
	{
		mapList = new List<Map>(GetComponentsInChildren<Map>(true));
	}

	public Map getMap(LevelData.Maps mapID)
	{
		for (int i = 0; i < mapList.Count; i++)
		{
			if (mapList[i].mapID == mapID) return mapList[i];
		}
		return null;
	}

	/// <summary>
	/// Null past either end of the map list.
	/// </summary>
	public Map getMapByIndex(int index)
	{
		if (index < 0 || index >= mapList.Count) return null;
		return mapList[index];
	}

	public Map getPreviousMap(LevelData.Maps mapID)
	{
		return getMapByIndex(mapList.IndexOf(getMap(mapID)) - 1);
	}

	/// <summary>
	/// The level to play: the selected one, or for PLAY_NEXT the one after it, which becomes the
	/// selected one. Null when the map or the level is still locked.
	/// </summary>
	public Level readyLevel()
	{
		Map map = getMap(mapIDSelected);
		if (map == null) return null;

		if (levelPlay == LevelPlay.PLAY_NEXT)
		{
			Level nextLevel = map.getNextLevel(levelIDSelected);
			if (nextLevel != null) levelIDSelected = nextLevel.levelID;
		}
		Level level = map.getLevel(levelIDSelected);
		if (!map.isMapUnlocked || level == null || !level.isLevelUnlocked) return null;
		return level;
	}

	/// <summary>
	/// Unlocks the selected map and its first level.
	/// </summary>
	public void unlockCurrentSelectedMap()
	{
		Map map = getMap(mapIDSelected);
		DataCenter.Instance.levelData.setMapUnlocked(mapIDSelected, true, false);
		if (map != null && map.levelList.Count > 0) DataCenter.Instance.levelData.setLevelUnlocked(mapIDSelected, map.levelList[0].levelID, true, false);
		DataCenter.Instance.levelData.save();
	}

	/// <summary>
	/// Unlocks the first locked level of the selected map.
	/// </summary>
	public void unlockNextLevel()
	{
		Map map = getMap(mapIDSelected);
		for (int i = 0; map != null && i < map.levelList.Count; i++)
		{
			if (!map.levelList[i].isLevelUnlocked)
			{
				DataCenter.Instance.levelData.setLevelUnlocked(mapIDSelected, map.levelList[i].levelID, true, true);
				return;
			}
		}
	}

	/// <summary>
	/// A won level: its results, its completion and best stars, the next level (or the map as
	/// completed), and its cash and score added to the totals.
	/// </summary>
	public void completeCurrentLevel(float timeLeftPercentage)
	{
		Map map = getMap(mapIDSelected);
		Level level = map.getLevel(levelIDSelected);
		LevelData levelData = DataCenter.Instance.levelData;

		int stars = level.setResults(timeLeftPercentage);

		levelData.setLevelCompleted(map.mapID, level.levelID, true, false);
		if (stars > level.levelStars) levelData.setLevelStars(map.mapID, level.levelID, stars, false);

		Level nextLevel = map.getNextLevel(level.levelID);
		if (nextLevel != null) levelData.setLevelUnlocked(map.mapID, nextLevel.levelID, true, false);
		else levelData.setMapCompleted(map.mapID, true, false);
		levelData.save();

		GameDataObject gameData = DataCenter.Instance.gameData;
		gameData.currentTimeLeftPercentage = level.levelTimeLeftPercentage;
		gameData.currentMoney = level.levelCash;
		gameData.currentScore = level.levelScore;
		gameData.totalMoney += level.levelCash;
		gameData.totalScore += level.levelScore;

		if (onCurrentLevelCompleted != null) onCurrentLevelCompleted(map, level);
	}
}
