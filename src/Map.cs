using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A map with its levels (its Level children); unlock and progress come from LevelData.
/// </summary>
public class Map : MonoBehaviour {

	public LevelData.Maps mapID;
	public int mapNumber;
	public string mapName;
	public string spriteMap;

	public List<Level> levelList;

	private void Awake()
	{
		levelList = new List<Level>(GetComponentsInChildren<Level>(true));
		for(int i=0; i<levelList.Count; i++)
		{
			levelList[i].map = this;
		}
	}

	public bool isMapUnlocked { get { return DataCenter.Instance.levelData.getMapUnlocked(mapID); } }

	public int levelCount { get { return levelList.Count; } }

	public int levelCountCompleted
	{
		get
		{
			int count = 0;
			for(int i=0; i<levelList.Count; i++)
			{
				if (levelList[i].isLevelCompleted) count++;
			}
			return count;
		}
	}

	public int starsEarned
	{
		get
		{
			int stars = 0;
			for(int i=0; i<levelList.Count; i++)
			{
				stars += levelList[i].levelStars;
			}
			return stars;
		}
	}

	/// <summary>
	/// Completed levels over all levels, from 0 to 1.
	/// </summary>
	public float progress { get { return levelCount > 0 ? (float)levelCountCompleted / levelCount : 0; } }

	public Level getLevel(LevelData.Levels levelID)
	{
		for (int i = 0; i < levelList.Count; i++)
		{
			if (levelList[i].levelID == levelID) return levelList[i];
		}
		return null;
	}

	/// <summary>
	/// Null on the last level.
	/// </summary>
	public Level getNextLevel(LevelData.Levels levelID)
	{
		int index = levelList.IndexOf(getLevel(levelID));
		if (index < 0 || index + 1 >= levelList.Count) return null;
		return levelList[index + 1];
	}
}
