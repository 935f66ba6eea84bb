using UnityEngine;

/// <summary>
/// A level of a map: its time and park spot, its saved state from LevelData, and the results of
/// its last win. Stars come from the time left: half or more gives 3, a quarter or more 2, else 1.
/// </summary>
public class Level : MonoBehaviour {

	public const int LEVEL_BASE_CASH = 1000;
	public const int LEVEL_BASE_SCORE = 100;

	public LevelData.Levels levelID;
	public int levelNumber;
	public float time = 60f;
	public ParkObject parkObject;

	public Map map;

	// results ///////////////////////////////////////////////////////////

	public float levelTimeLeftPercentage;
	public int levelCash;
	public int levelScore;

	public bool isLevelUnlocked { get { return DataCenter.Instance.levelData.getLevelUnlocked(map.mapID, levelID); } }

	public bool isLevelCompleted { get { return DataCenter.Instance.levelData.getLevelCompleted(map.mapID, levelID); } }

	/// <summary>
	/// The best stars saved for this level.
	/// </summary>
	public int levelStars { get { return DataCenter.Instance.levelData.getLevelStars(map.mapID, levelID); } }

	public static int getStars(float timeLeftPercentage)
	{
		if (timeLeftPercentage >= 50) return 3;
		if (timeLeftPercentage >= 25) return 2;
		return 1;
	}

	/// <summary>
	/// Cash and score grow with the map number, the level number and the stars, for example map 2,
	/// level 3 and 2 stars pay 1000 x 2 x 3 x 2 = 12000. Returns the stars.
	/// </summary>
	public int setResults(float timeLeftPercentage)
	{
		int stars = getStars(timeLeftPercentage);

		levelTimeLeftPercentage = timeLeftPercentage;
		levelCash = LEVEL_BASE_CASH * map.mapNumber * levelNumber * stars;
		levelScore = LEVEL_BASE_SCORE * map.mapNumber * levelNumber * stars;

		return stars;
	}
}
