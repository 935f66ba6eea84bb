/*
 * Records which of five daily gifts have been claimed, as a name-to-bool dictionary, plus a string
 * for the last claim time that this class only stores and passes on. Both are loaded and saved
 * together. resetDailyGifts clears the claims and the time, then saves at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DailyGiftData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_DailyGiftData";
    public const string KEY_LIST_DAILY_GIFTS = "KeyDailyGifts_DailyGiftData";
    public const string KEY_STRING_LAST_TIME_DAILY_GIFT_CLAIMED = "KeyLastTimeDailyGiftClaimed_DailyGiftData";

    public Dictionary<string, bool> dailyGiftsList;
    public string lastTimeDailyGiftClaimed = string.Empty;

    public enum DailyGifts
    {
        DAY_1,
        DAY_2,
        DAY_3,
        DAY_4,
        DAY_5,
    }

    public DailyGiftData()
    {

    }

    protected override void loadData()
    {
        loadDictionaryEnum<string, bool>(KEY_LIST_DAILY_GIFTS, ref dailyGiftsList, false, Enum.GetNames(typeof(DailyGifts)));
        // The current field value, empty at first, is passed as the load default.
        lastTimeDailyGiftClaimed = DB.loadDataString(KEY_STRING_LAST_TIME_DAILY_GIFT_CLAIMED, lastTimeDailyGiftClaimed, true);
    }

    protected override void saveData()
    {
        DB.saveDataDictionary<string, bool>(KEY_LIST_DAILY_GIFTS, dailyGiftsList);
        DB.saveDataString(KEY_STRING_LAST_TIME_DAILY_GIFT_CLAIMED, lastTimeDailyGiftClaimed);

    }

    public bool getDailyGiftCondition(DailyGifts dg)
    {
        return getData(dailyGiftsList, dg.ToString(), false);
    }

    public void setDailyGiftCondition(DailyGifts dg, bool used, bool saveDatabaseNow)
    {
        setData(ref dailyGiftsList, dg.ToString(), used, saveDatabaseNow);
    }

    /// <summary>
    /// Takes the gift name as text, and setData ignores any name that is not already a key.
    /// </summary>
    public void setDailyGiftConditionWithString(string dg, bool used, bool saveDatabaseNow)
    {
        setData(ref dailyGiftsList, dg, used, saveDatabaseNow);
    }

    public void resetDailyGifts()
    {
        // The in-memory entries are dropped and every gift is added back unclaimed.
        dailyGiftsList.Clear();
        foreach (string dg in Enum.GetNames(typeof(DailyGifts)))
        {
            dailyGiftsList.Add(dg, false);
        }
        lastTimeDailyGiftClaimed = string.Empty;
        // Saving here writes both the cleared dictionary and the empty time string.
        save();
    }

    

}
