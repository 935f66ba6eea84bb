/*
 * Keeps one clicked flag per social item in a string-keyed dictionary. It is loaded with the
 * SocialItems member names as its key set and saved whole under one key. The getter and setter
 * turn the enum into its name, so callers pass the enum rather than a string.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Clicked state per social item, keyed by SocialItems member names.
/// </summary>
public class SocialData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_SocialData";
    public const string KEY_LIST_SOCIAL_CLICKED = "KeySocialClicked_SocialData";

    public Dictionary<string, bool> socialClickedList;

    public enum SocialItems
    {
        RATE,
        FACEBOOK,
        TWITTER,
        YOUTUBE,
    }

    protected override void loadData()
    {
        loadDictionaryEnum<string, bool>(KEY_LIST_SOCIAL_CLICKED, ref socialClickedList, false, Enum.GetNames(typeof(SocialItems)));
    }

    protected override void saveData()
    {
        DB.saveDataDictionary<string, bool>(KEY_LIST_SOCIAL_CLICKED, socialClickedList);
    }

    public bool getSocialItemClicked(SocialItems social)
    {
        // false is passed to getData as the default for an item with no entry.
        return getData(socialClickedList, social.ToString(), false);
    }

    public void setSocialItemClicked(SocialItems social, bool clicked, bool saveDatabaseNow)
    {
        setData(ref socialClickedList, social.ToString(), clicked, saveDatabaseNow);
    }
}
