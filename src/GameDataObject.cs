/*
 * Holds per-run figures in the current fields and lifetime totals and bests for the game. Only the
 * totals and bests are read and written, each under a fixed key and defaulting to 0 on load. The
 * current fields live in memory only and are zeroed by resetForNewGameData when a new game starts.
 * Nothing here adds current values into totals or compares them with bests, and changes to totals
 * and bests persist only when save() runs.
 */
using UnityEngine;

public class GameDataObject : DataObject {

	public const string endPrefix="_GameData"; 
	
	public const string KEY_INT_TOTAL_SCORE="KeyTotalScore_GameData";
	public const string KEY_INT_TOTAL_MONEY="KeyTotalMoney_GameData";
	public const string KEY_FLOAT_TOTAL_DISTANCE="KeyTotalDistance_GameData";
	public const string KEY_INT_BEST_SPEED="KeyBestSpeed_GameData";
	public const string KEY_FLOAT_BEST_DISTANCE="KeyBestDistance_GameData";
	public const string KEY_INT_BEST_OBJECT_COLLECTED="KeyBestObjectCollected_GameData";
	public const string KEY_FLOAT_BEST_DRIFT_TIME="KeyBestDriftTime_GameData";
	public const string KEY_FLOAT_BEST_AIR_TIME="KetBestAirTime_GameData";
	public const string KEY_INT_BEST_SCORE="KeyBestScore_GameData";
	
	public int currentMoney;
	public int currentScore;
	public int currentCrash;
	public int currentBestSpeed;
	public int currentObjectCollected;
	public float currentBestDriftTime;
	public float currentDistance;
	public float currentTimeLeftPercentage;
	

	public int totalMoney;
	public int totalScore;
	public float totalDistance;
	public int bestSpeed;
	public int bestScore;
	public int bestObjectCollected;
	public float bestDistance;
	public float bestDriftTime;
	public float bestAirTime;
	
	/// <summary>
	/// moneyEarnedNearMiss is not persisted, and resetForNewGameData does not clear it.
	/// </summary>
	public int moneyEarnedNearMiss;
	
	public GameDataObject() {
		
	}
	
	/// <summary>
	/// Clears only the current-run fields and leaves totals and bests untouched.
	/// </summary>
	protected override void resetForNewGameData() {
		
		currentScore=0;
		currentMoney=0;
		currentCrash=0;
		currentBestSpeed=0;
		currentBestDriftTime=0;
		currentDistance=0;
		currentObjectCollected=0;
		currentTimeLeftPercentage=0;
	}
	
	protected override void loadData() {
		//game data
		totalScore=DB.loadDataInt(KEY_INT_TOTAL_SCORE,0,true);
		totalMoney=DB.loadDataInt(KEY_INT_TOTAL_MONEY,0,true);
		totalDistance=DB.loadDataFloat(KEY_FLOAT_TOTAL_DISTANCE,0,true);
		bestSpeed=DB.loadDataInt(KEY_INT_BEST_SPEED,0,true);
		bestDistance=DB.loadDataFloat(KEY_FLOAT_BEST_DISTANCE,0,true);
		bestScore=DB.loadDataInt(KEY_INT_BEST_SCORE,0,true);
		bestDriftTime=DB.loadDataFloat(KEY_FLOAT_BEST_DRIFT_TIME,0,true);
		bestAirTime=DB.loadDataFloat(KEY_FLOAT_BEST_AIR_TIME,0,true);
		bestObjectCollected=DB.loadDataInt(KEY_INT_BEST_OBJECT_COLLECTED,0,true);
	}
	
	protected override void saveData() {
		//game data
		
		
		DB.saveDataInt (KEY_INT_TOTAL_SCORE, totalScore);
		DB.saveDataInt (KEY_INT_TOTAL_MONEY, totalMoney);
		DB.saveDataFloat (KEY_FLOAT_TOTAL_DISTANCE, totalDistance);
		DB.saveDataInt (KEY_INT_BEST_SPEED, bestSpeed);
		DB.saveDataFloat (KEY_FLOAT_BEST_DISTANCE, bestDistance);
		DB.saveDataInt (KEY_INT_BEST_SCORE, bestScore);
		DB.saveDataFloat (KEY_FLOAT_BEST_DRIFT_TIME, bestDriftTime);
		DB.saveDataFloat (KEY_FLOAT_BEST_AIR_TIME, bestAirTime);
		DB.saveDataInt (KEY_INT_BEST_OBJECT_COLLECTED, bestObjectCollected);
		
		
		
	}
}
