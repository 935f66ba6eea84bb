/*
 * Keeps one bought flag per in-app purchase in a string-keyed dictionary. It is loaded with the
 * InAppPurchase member names as its key set and saved whole under a single key. The enum-typed
 * getter and setter turn each item into its name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Bought state per in-app purchase, keyed by InAppPurchase member names.
/// </summary>
public class StoreData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_StoreData";
    public const string KEY_LIST_IN_APP_PURCHASE_BOUGHT = "KeyInAppPurchaseBought_StoreData";

    public Dictionary<string, bool> inAppPurchaseBoughtList;

    public enum InAppPurchase
    {
        MONEY_PACK_SMALL,
        MONEY_PACK_BIG,
        STARTER_PACK,
    }

    protected override void loadData()
    {
        loadDictionaryEnum<string, bool>(KEY_LIST_IN_APP_PURCHASE_BOUGHT, ref inAppPurchaseBoughtList, false, Enum.GetNames(typeof(InAppPurchase)));
    }

    protected override void saveData()
    {
        DB.saveDataDictionary<string, bool>(KEY_LIST_IN_APP_PURCHASE_BOUGHT, inAppPurchaseBoughtList);
    }

    public bool getInAppPurchaseBought(InAppPurchase item)
    {
        // false is passed as the default for an item with no entry, and the lookup uses the
        // member's current name.
        return getData(inAppPurchaseBoughtList, item.ToString(), false);
    }

    public void setInAppPurchaseBought(InAppPurchase item, bool bought, bool saveDatabaseNow)
    {
        setData(ref inAppPurchaseBoughtList, item.ToString(), bought, saveDatabaseNow);
    }
}
