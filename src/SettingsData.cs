/*
 * Holds three settings as enum fields. Each is loaded from its stored member name, with the
 * field's starting value as the fallback, and saved with ToString. The UI setters pass a chosen
 * name to setEnum with a save-now flag, while loading passes false.
 */
using UnityEngine;
using System;

/// <summary>
/// The player's settings, stored by enum member name.
/// </summary>
public class SettingsData : DataObjectDictionaryEnum
{
    public const string endPrefix = "_SettingsData";
    public const string KEY_STRING_VEHICLE_CONTROL = "KeyVehicleControl_SettingsData";
    public const string KEY_STRING_HAND_MAIN = "KeyHandMain_SettingsData";
    public const string KEY_STRING_WORLD_DRAW_DISTANCE = "KeyWorldDrawDistance_SettingsData";

    public enum Settings { VEHICLE_CONTROL, HAND_MAIND, WORLD_DRAW_DISTANCE }

    public enum VehicleControl { WHEEL, ARROW }

    public enum HandMain { RIGHT, LEFT }

    public enum WorldDrawDistance { NEAR, MEDIUM, FAR }

    public VehicleControl vehicleControl = VehicleControl.WHEEL;
    public HandMain handMain = HandMain.RIGHT;
    public WorldDrawDistance worldDrawDistance = WorldDrawDistance.FAR;

    protected override void loadData()
    {
        // Each default given to the loader equals the field's starting value, so a missing key
        // loads the same value the field starts with.
        setEnum(DB.loadDataString(KEY_STRING_VEHICLE_CONTROL, VehicleControl.WHEEL.ToString(), true), ref vehicleControl, false);
        setEnum(DB.loadDataString(KEY_STRING_HAND_MAIN, HandMain.RIGHT.ToString(), true), ref handMain, false);
        setEnum(DB.loadDataString(KEY_STRING_WORLD_DRAW_DISTANCE, WorldDrawDistance.FAR.ToString(), true), ref worldDrawDistance, false);
    }

    protected override void saveData()
    {
        // Names are written rather than numbers, so reordering an enum's members does not change
        // what a saved key means.
        DB.saveDataString(KEY_STRING_VEHICLE_CONTROL, vehicleControl.ToString());
        DB.saveDataString(KEY_STRING_HAND_MAIN, handMain.ToString());
        DB.saveDataString(KEY_STRING_WORLD_DRAW_DISTANCE, worldDrawDistance.ToString());
    }

    public string[] getVehicleControlOptions()
    {
        // Gives the member names in declaration order, WHEEL then ARROW, in the same form that
        // saveData writes.
        return Enum.GetNames(typeof(VehicleControl));
    }

    public void setVehicleControlFromUI(string value, bool saveDatabaseNow)
    {
        setEnum(value, ref vehicleControl, saveDatabaseNow);
    }

    public void setHandMainFromUI(string value, bool saveDatabaseNow)
    {
        setEnum(value, ref handMain, saveDatabaseNow);
    }

    public void setWorldDrawDistanceFromUI(string value, bool saveDatabaseNow)
    {
        setEnum(value, ref worldDrawDistance, saveDatabaseNow);
    }
}
