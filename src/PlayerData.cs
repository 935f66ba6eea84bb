using UnityEngine;

/// <summary>
/// The player's car and how many crashes a level allows.
/// </summary>
public class PlayerData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_PlayerData";
    public const string KEY_STRING_PLAYER_CAR = "KeyPlayerCar_PlayerData";
    public const string KEY_INT_PLAYER_CRASH_ALLOWANCE = "KeyPlayerCrashAllowance_PlayerData";

    public const int DEFAULT_CRASH_ALLOWANCE = 3;

    public CarData.Cars playerCar = CarData.Cars.CAR_001;
    public int playerCrashAllowance = DEFAULT_CRASH_ALLOWANCE;

    protected override void loadData()
    {
        // A stored name that is no longer a car keeps the current car.
        setEnum(DB.loadDataString(KEY_STRING_PLAYER_CAR, CarData.Cars.CAR_001.ToString(), true), ref playerCar, false);
        playerCrashAllowance = DB.loadDataInt(KEY_INT_PLAYER_CRASH_ALLOWANCE, DEFAULT_CRASH_ALLOWANCE, true);
    }

    protected override void saveData()
    {
        DB.saveDataString(KEY_STRING_PLAYER_CAR, playerCar.ToString());
        DB.saveDataInt(KEY_INT_PLAYER_CRASH_ALLOWANCE, playerCrashAllowance);
    }
}
