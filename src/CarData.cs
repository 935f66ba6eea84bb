/*
 * Tracks whether each car in the Cars enum is locked, stored as one name-to-bool dictionary in
 * which cars missing on load start locked.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CarData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_CarData";
    public const string KEY_LIST_CAR_LOCKED = "KeyCarLocked_CarData";

    public Dictionary<string, bool> carLockedList;

    public enum Cars
    {
        CAR_001,
		CAR_002,
		CAR_003,
		CAR_004,
		CAR_005,
		CAR_006,
		CAR_007,
		CAR_008,
		CAR_009,
		CAR_010,
		CAR_011,
		CAR_012,
		CAR_013,
		CAR_014,
		CAR_015,
		CAR_016,
		CAR_017,
		CAR_018,
		CAR_019,
		CAR_020,
		CAR_021,
		CAR_022,
		CAR_023,
		CAR_024,
		CAR_025,
    }

    public CarData()
    {

    }

    protected override void loadData()
    {
        loadDictionaryEnum<string, bool>(KEY_LIST_CAR_LOCKED, ref carLockedList, true, Enum.GetNames(typeof(Cars)));
        // The first car is forced unlocked on every load, without saving, so it is available even
        // when stored data says otherwise.
        setCarLockCondition(Cars.CAR_001, false, false);
    }

    protected override void saveData()
    {
        DB.saveDataDictionary<string, bool>(KEY_LIST_CAR_LOCKED, carLockedList);

    }

    public bool getCarLockCondition(Cars car)
    {
        // A name absent from the dictionary counts as locked.
        return getData(carLockedList, car.ToString(), true);
    }

    /// <summary>
    /// Only names already in the dictionary change.
    /// </summary>
    public void setCarLockCondition(Cars car, bool locked, bool saveDatabaseNow)
    {
        setData(ref carLockedList, car.ToString(), locked, saveDatabaseNow);
    }
}
