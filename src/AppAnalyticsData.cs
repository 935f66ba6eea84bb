/*
 * Keeps event counters in string-keyed dictionaries, one per enum, so each counter is addressed by
 * its enum member's name. loadData builds every dictionary through loadDictionaryEnum, seeding any
 * missing name with 0. saveData writes four of them back and leaves the not-persistent counters in
 * memory only. The increase methods read the current count through getData, add one and write it
 * back through setData, which saves the whole object only when asked.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AppAnalyticsData : DataObjectDictionaryEnum {

	public const string endPrefix="_AppAnalyticsData"; 
	
	public const string KEY_LIST_COUNT_UNIVERSAL="KeyAppAnlyCountUniversal_AppAnalyticsData"; 
	public const string KEY_LIST_COUNT_GAME_PLAY_MODE="KeyAppAnlyCountGamePlay_AppAnalyticsData"; 
	public const string KEY_LIST_COUNT_GAME_ENDS="KeyAppAnlyCountGameEnds_AppAnalyticsData"; 
	public const string KEY_LIST_COUNT_DETECTOR="KeyAppAnlyCountDetector_AppAnalyticsData"; 

	public Dictionary<string, int> countUniversalList;
	/// <summary>
	/// Filled on load like the others, but saveData never writes it, so its counts are not written
	/// back by this class.
	/// </summary>
	public Dictionary<string, int> countNotPersistentList;

	public Dictionary<string, int> countGamePlayModeList;
	public Dictionary<string, int> countGameEndsList;
	public Dictionary<string, int> countDetectorList;

	public enum CountsUniversal {
		APP_OPEN,
		TOTAL_GAME_FAIL,
		TOTAL_GAME_WIN,

    }
	public enum CountsNotPersistent {
		GAME_FAIL,
		GAME_WIN,
		HOME_CLICK,
		PAUSE_CLICK,
		
		
	}
	
	public AppAnalyticsData() {
		
	}
	
	protected override void loadData() {
		loadDictionaryEnum<string,int> (KEY_LIST_COUNT_UNIVERSAL, ref countUniversalList, 0, Enum.GetNames (typeof(CountsUniversal)));		
		loadDictionaryEnum<string,int> ("CountNotPersistentNoSaveNeeded", ref countNotPersistentList, 0, Enum.GetNames (typeof(CountsNotPersistent)));		
		
		// The counters for the other game enums follow the same scheme, so adding a member to one
		// of those enums adds a counter starting at 0 on the next load.
		loadDictionaryEnum<string,int> (KEY_LIST_COUNT_GAME_PLAY_MODE, ref countGamePlayModeList, 0, Enum.GetNames (typeof(GamePlayModes.Mode)));		
		loadDictionaryEnum<string,int> (KEY_LIST_COUNT_GAME_ENDS, ref countGameEndsList, 0, Enum.GetNames (typeof(GameEnds.End)));		
        loadDictionaryEnum<string, int> (KEY_LIST_COUNT_DETECTOR, ref countDetectorList, 0, Enum.GetNames(typeof(Detectors.DetectorType)));
    }
	
	protected override void saveData() {
		DB.saveDataDictionary <string,int> (KEY_LIST_COUNT_UNIVERSAL, countUniversalList);
		DB.saveDataDictionary <string,int> (KEY_LIST_COUNT_GAME_PLAY_MODE, countGamePlayModeList);
		DB.saveDataDictionary <string,int> (KEY_LIST_COUNT_GAME_ENDS, countGameEndsList);
        DB.saveDataDictionary <string, int> (KEY_LIST_COUNT_DETECTOR, countDetectorList);

    }
	
	/// <summary>
	/// Returns 0 for a name that is not in the dictionary.
	/// </summary>
	public int getCountUniversal(CountsUniversal countUniversal) {
		return getData(countUniversalList, countUniversal.ToString(),0);
	}
	
	public int getCountGamePlayMode(GamePlayModes.Mode countGamePlayMode) {
		return getData(countGamePlayModeList, countGamePlayMode.ToString(),0);
	}
	
	public int getCountGameEnd(GameEnds.End countGameEnd) {
		return getData(countGameEndsList, countGameEnd.ToString(),0);
	}
	
	public int getCountDetector(Detectors.DetectorType countDetector) {
		return getData(countDetectorList, countDetector.ToString(),0);
	}
    
    public int getCountNotPersistent(CountsNotPersistent countNotPersistent) {
		return getData(countNotPersistentList, countNotPersistent.ToString(),0);
	}
	
	/// <summary>
	/// Example: a stored APP_OPEN of 4 becomes 5. With saveDatabaseNow false, the new value stays
	/// in memory until a later save(). A name missing from the dictionary reads as 0, but setData
	/// then ignores it, so nothing is stored.
	/// </summary>
	public void increaseCountUniversal(CountsUniversal countUniversal, bool saveDatabaseNow) {
		int newValue= getCountUniversal(countUniversal)+1;
		setData(ref countUniversalList, countUniversal.ToString(), newValue, saveDatabaseNow);
	}
	
	public void increaseCountGamePlayMode(GamePlayModes.Mode countGamePlayMode, bool saveDatabaseNow) {
		int newValue= getCountGamePlayMode(countGamePlayMode)+1;
		setData(ref countGamePlayModeList, countGamePlayMode.ToString(), newValue, saveDatabaseNow);
	}
	
	public void increaseCountGameEnd(GameEnds.End countGameEnd, bool saveDatabaseNow) {
		int newValue= getCountGameEnd(countGameEnd)+1;
		setData(ref countGameEndsList, countGameEnd.ToString(), newValue, saveDatabaseNow);
	}
	
	public void increaseCountDetector(Detectors.DetectorType countDetector, bool saveDatabaseNow) {
		int newValue= getCountDetector(countDetector)+1;
		setData(ref countDetectorList, countDetector.ToString(), newValue, saveDatabaseNow);
	}

    /// <summary>
    /// Always passes false for saving, because saveData does not write these counters anyway.
    /// </summary>
    public void increaseCountNotPersistent(CountsNotPersistent countNotPersistent) {
		int newValue= getCountNotPersistent(countNotPersistent)+1;
		setData(ref countNotPersistentList, countNotPersistent.ToString(), newValue, false);
	}
}
