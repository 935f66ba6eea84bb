/*
 * Tracks progress over maps and their levels: which maps are unlocked or completed, and for every
 * map-level pair whether it is unlocked or completed and how many stars it has. Level entries use
 * a combined key built by getLevelKey. loadData builds the full list of those keys before loading
 * the three level dictionaries through loadDictionaryEnum. Each getter and setter turns its enum
 * arguments into the same key, so reads and writes land on the entries created at load.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LevelData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_LevelData";
    public const string KEY_LIST_MAPS_UNLOCKED = "KeyMapsUnlocked_LevelData";
    public const string KEY_LIST_MAPS_COMPLETED = "KeyMapsCompleted_LevelData";
    public const string KEY_LIST_LEVELS_UNLOCKED = "KeyLevelsUnlocked_LevelData";
    public const string KEY_LIST_LEVELS_COMPLETED = "KeyLevelsCompleted_LevelData";
    public const string KEY_LIST_LEVEL_STARS = "KeyLevelStars_LevelData";


    public Dictionary<string, bool> mapUnlockedList;
    public Dictionary<string, bool> mapCompletedList;

    public Dictionary<string, bool> levelUnlockedList;
    public Dictionary<string, bool> levelCompletedList;
    public Dictionary<string, int> levelStarList;

    public enum Maps
    {
        MAP_001,
		MAP_002,
		MAP_003,
		MAP_004,
		MAP_005,
		MAP_999_COMING_SOON,
    }

    public enum Levels
    {
        LEVEL_001,
		LEVEL_002,
		LEVEL_003,
		LEVEL_004,
		LEVEL_005,
		LEVEL_006,
		LEVEL_007,
		LEVEL_008,
		LEVEL_009,
		LEVEL_010,
		LEVEL_011,
		LEVEL_012,
		LEVEL_013,
		LEVEL_014,
		LEVEL_015,
		LEVEL_016,
		LEVEL_017,
		LEVEL_018,
		LEVEL_019,
		LEVEL_020,
    }

    public LevelData()
    {

    }

    protected override void loadData()
    {

        // Every map is paired with every level, so six maps by twenty levels gives 120 keys,
        // including the MAP_999_COMING_SOON entries.
        List<string> listLevel = new List<string>();

        foreach (Maps map in Enum.GetValues(typeof(Maps)))
        {
            foreach (Levels level in Enum.GetValues(typeof(Levels)))
            {
                listLevel.Add(getLevelKey(map, level));
            }
        }

        // Maps and levels default to locked, incomplete and zero stars when no stored value
        // exists.
        loadDictionaryEnum<string, bool>(KEY_LIST_MAPS_UNLOCKED, ref mapUnlockedList, false, Enum.GetNames(typeof(Maps)));
        loadDictionaryEnum<string, bool>(KEY_LIST_MAPS_COMPLETED, ref mapCompletedList, false, Enum.GetNames(typeof(Maps)));

        loadDictionaryEnum<string, bool>(KEY_LIST_LEVELS_UNLOCKED, ref levelUnlockedList, false, listLevel.ToArray());
        loadDictionaryEnum<string, bool>(KEY_LIST_LEVELS_COMPLETED, ref levelCompletedList, false, listLevel.ToArray());
        loadDictionaryEnum<string, int>(KEY_LIST_LEVEL_STARS, ref levelStarList, 0, listLevel.ToArray());
        // The first map and its first level are set unlocked on every load, without saving, so
        // play can begin even from empty data. These calls must come after the dictionaries are
        // loaded, because setData ignores keys that do not yet exist.
        setMapUnlocked(Maps.MAP_001, true,false);
        setLevelUnlocked(Maps.MAP_001, Levels.LEVEL_001, true,false);

    }

    protected override void saveData()
    {
        DB.saveDataDictionary<string, bool>(KEY_LIST_MAPS_UNLOCKED, mapUnlockedList);
        DB.saveDataDictionary<string, bool>(KEY_LIST_MAPS_COMPLETED, mapCompletedList);
        DB.saveDataDictionary<string, bool>(KEY_LIST_LEVELS_UNLOCKED, levelUnlockedList);
        DB.saveDataDictionary<string, bool>(KEY_LIST_LEVELS_COMPLETED, levelCompletedList);
        DB.saveDataDictionary<string, int>(KEY_LIST_LEVEL_STARS, levelStarList);
    }

    /// <summary>
    /// Returns false for a map that is not in the dictionary.
    /// </summary>
    public bool getMapUnlocked(Maps map)
    {

        return getData(mapUnlockedList, map.ToString(), false);
    }

    public bool getMapCompleted(Maps map)
    {
        return getData(mapCompletedList, map.ToString(), false);
    }

    public bool getLevelUnlocked(Maps map, Levels level)
    {
        return getData(levelUnlockedList, getLevelKey(map, level), false);
    }

    public bool getLevelCompleted(Maps map, Levels level)
    {
        return getData(levelCompletedList, getLevelKey(map, level), false);
    }

    public int getLevelStars(Maps map, Levels level)
    {
        // A pair with no entry reads as 0 stars.
        return getData(levelStarList, getLevelKey(map, level), 0);
    }


    public void setMapUnlocked(Maps map, bool unlocked, bool saveDatabaseNow)
    {
        setData(ref mapUnlockedList, map.ToString(), unlocked, saveDatabaseNow);
    }

    public void setMapCompleted(Maps map, bool completed, bool saveDatabaseNow)
    {
        setData(ref mapCompletedList, map.ToString(), completed, saveDatabaseNow);
    }

    public void setLevelUnlocked(Maps map, Levels level, bool unlocked, bool saveDatabaseNow)
    {
        setData(ref levelUnlockedList, getLevelKey(map, level), unlocked, saveDatabaseNow);
    }

    public void setLevelCompleted(Maps map, Levels level, bool completed, bool saveDatabaseNow)
    {
        setData(ref levelCompletedList, getLevelKey(map, level), completed, saveDatabaseNow);
    }



    /// <summary>
    /// Any int is accepted; no range is checked here.
    /// </summary>
    public void setLevelStars(Maps map, Levels level, int stars, bool saveDatabaseNow)
    {
        setData(ref levelStarList, getLevelKey(map, level), stars, saveDatabaseNow);
    }

    /// <summary>
    /// Example: MAP_002 and LEVEL_003 give "MAP_002LEVEL_003". The names are joined with no
    /// separator, and stored keys depend on this exact form.
    /// </summary>
    private string getLevelKey(Maps map, Levels level)
    {
        return map.ToString() + level.ToString();

    }
}
