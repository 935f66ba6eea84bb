/*
 * Checks saving and loading of the game's data objects against each test's own data folder: the
 * dev-panel save, delete and load buttons, a round trip of every data object through restart(),
 * defaults for missing keys, the merging of a saved list with enum members it lacks, and analytics
 * counters that do or do not survive a restart. It ends with the dev panel's app information and
 * its log switch.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class DataTests : GameTest
{
	[Fact]
	public void MoneySavedFromTheDevPanelSurvivesARestartAndDeleteLoadClearsIt()
	{
		// Money added in the panel is saved, then restart() loads it again from the same folder.
		run("click btnTest", "click btnADD_1_000_000", "click btnDATABASE_SAVE");
		restart();
		Assert.Contains("lblTotalMoney: $1,000,000", screen());

		// Delete-load clears the stored data and reloads it, so the money in memory drops to zero
		// too.
		run("click btnTest", "click btnDATABASE_DELETE_LOAD", "click btnBack");
		Assert.Contains("lblTotalMoney: $0", screen());
	}

	[Fact]
	public void EveryDataObjectRoundTripsThroughSaveAndLoad()
	{
		DataCenter d = DataCenter.Instance;
		// One change per data object, so any object left out of saving or loading fails its own
		// check after the restart.
		d.gameData.totalScore = 1234; d.gameData.bestAirTime = 2.5f;
		d.playerData.playerCar = CarData.Cars.CAR_003; d.playerData.playerCrashAllowance = 7;
		d.settingData.setVehicleControlFromUI("ARROW", false);
		d.appAnalyticsData.increaseCountGameEnd(GameEnds.End.CRASH, false);
		d.carData.setCarLockCondition(CarData.Cars.CAR_002, false, false);
		d.levelData.setLevelStars(LevelData.Maps.MAP_002, LevelData.Levels.LEVEL_003, 2, false);
		d.dailyGiftData.setDailyGiftCondition(DailyGiftData.DailyGifts.DAY_2, true, false);
		d.dailyGiftData.lastTimeDailyGiftClaimed = "2026-12-13";
		d.socialData.setSocialItemClicked(SocialData.SocialItems.TWITTER, true, false);
		d.storeData.setInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK, true, false);
		// A single save writes all the changes above before the restart.
		d.save();

		restart();
		// Fetched again so the checks read the data loaded after the restart, not the reference
		// held from before it.
		d = DataCenter.Instance;
		Assert.Equal(1234, d.gameData.totalScore);
		Assert.Equal(2.5f, d.gameData.bestAirTime);
		Assert.Equal(CarData.Cars.CAR_003, d.playerData.playerCar);
		Assert.Equal(7, d.playerData.playerCrashAllowance);
		Assert.Equal(SettingsData.VehicleControl.ARROW, d.settingData.vehicleControl);
		Assert.Equal(1, d.appAnalyticsData.getCountGameEnd(GameEnds.End.CRASH));
		Assert.False(d.carData.getCarLockCondition(CarData.Cars.CAR_002));
		Assert.Equal(2, d.levelData.getLevelStars(LevelData.Maps.MAP_002, LevelData.Levels.LEVEL_003));
		Assert.True(d.dailyGiftData.getDailyGiftCondition(DailyGiftData.DailyGifts.DAY_2));
		Assert.Equal("2026-12-13", d.dailyGiftData.lastTimeDailyGiftClaimed);
		Assert.True(d.socialData.getSocialItemClicked(SocialData.SocialItems.TWITTER));
		Assert.True(d.storeData.getInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK));

		// Reset clears the claimed gift flag in memory.
		d.dailyGiftData.resetDailyGifts();
		Assert.False(d.dailyGiftData.getDailyGiftCondition(DailyGiftData.DailyGifts.DAY_2));
	}

	[Fact]
	public void MissingKeysLoadTheirDefaults()
	{
		// A key never saved gives back the fallback passed in, for ints and strings alike.
		Assert.Equal(42, DB.loadDataInt("NoSuchKey", 42, true));
		Assert.Equal("none", DB.loadDataString("NoSuchKey", "none", true));
		DataCenter d = DataCenter.Instance;
		// A fresh folder gives the built-in defaults: the first car unlocked and the second
		// locked, the first level open, the second map locked.
		Assert.True(d.carData.getCarLockCondition(CarData.Cars.CAR_002));
		Assert.False(d.carData.getCarLockCondition(CarData.Cars.CAR_001));
		Assert.True(d.levelData.getLevelUnlocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));
		Assert.False(d.levelData.getMapUnlocked(LevelData.Maps.MAP_002));
		Assert.Equal(PlayerData.DEFAULT_CRASH_ALLOWANCE, d.playerData.playerCrashAllowance);
	}

	[Fact]
	public void AnEnumMemberAddedAfterASaveJoinsWithItsDefault()
	{
		// Writes the car list as an older save would: CAR_002 unlocked, a name, CAR_OLD, that the
		// enum does not have, and no entries for the other cars.
		DB.saveDataDictionary(CarData.KEY_LIST_CAR_LOCKED, new Dictionary<string, bool> { { "CAR_002", false }, { "CAR_OLD", false } });
		CarData cars = DataCenter.Instance.carData;
		cars.load();

		// Each enum member missing from the save counts as new, so the count is all members but
		// CAR_002; with three cars it would be 2.
		Assert.Equal(Enum.GetNames(typeof(CarData.Cars)).Length - 1, cars.newItemAdded);
		Assert.False(cars.getCarLockCondition(CarData.Cars.CAR_002));
		// A member missing from the save gets its default, locked for CAR_003.
		Assert.True(cars.getCarLockCondition(CarData.Cars.CAR_003));
		// The stale CAR_OLD entry is kept, so the list is one longer than the enum.
		Assert.Equal(cars.countEnum + 1, cars.countList);
	}

	[Fact]
	public void DeleteWithoutReloadKeepsMemoryUntilTheNextLoad()
	{
		gameData.totalMoney = 500;
		DataCenter.Instance.save();
		// Delete only clears storage; the 500 in memory stays.
		run("click btnTest", "click btnDATABASE_DELETE");
		Assert.Equal(500, gameData.totalMoney);

		// Load then reads the emptied storage and gives the default of zero.
		run("click btnDATABASE_LOAD");
		Assert.Equal(0, gameData.totalMoney);
	}

	[Fact]
	public void CountersCountAndOnlyThePersistentOnesSurviveARestart()
	{
		// One level played with one crash, then pause and home, which ends it by the user.
		run("click btnPlay", "click btnOpenLevels", "click btnLevel", "hit Cone", "click btnPause", "click btnHome");
		AppAnalyticsData a = DataCenter.Instance.appAnalyticsData;
		Assert.Equal(1, a.getCountGamePlayMode(GamePlayModes.Mode.LEVEL));
		Assert.Equal(1, a.getCountGameEnd(GameEnds.End.BY_USER));
		Assert.Equal(1, a.getCountDetector(Detectors.DetectorType.CRASH));
		Assert.Equal(1, a.getCountNotPersistent(AppAnalyticsData.CountsNotPersistent.PAUSE_CLICK));
		Assert.Equal(1, a.getCountNotPersistent(AppAnalyticsData.CountsNotPersistent.HOME_CLICK));

		restart();
		a = DataCenter.Instance.appAnalyticsData;
		// Each Scene.start counts one app open, the constructor's and restart()'s, and that count
		// is kept; the detector count is kept too, while the pause click count starts again at
		// zero.
		Assert.Equal(2, a.getCountUniversal(AppAnalyticsData.CountsUniversal.APP_OPEN));
		Assert.Equal(1, a.getCountDetector(Detectors.DetectorType.CRASH));
		Assert.Equal(0, a.getCountNotPersistent(AppAnalyticsData.CountsNotPersistent.PAUSE_CLICK));
	}

	[Fact]
	public void TheDevPanelShowsTheAppAndSwitchesLogs()
	{
		run("click btnTest");
		string test = screen();
		Assert.Contains("lblStore: APP_STORE", test);
		Assert.Contains("lblPlatform: IOS", test);
		// 1136 / 640 = 1.775, shown as 1.78 with two decimals.
		Assert.Contains("lblResolution: 1136x640 (Ratio: 1.78)", test);

		// The constructor switched logs off, so enabling shows as a change.
		run("click btnENABLE_LOGS");
		Assert.True(MasterDebug.isLog);
		run("click btnDISABLE_LOGS");
		Assert.False(MasterDebug.isLog);
	}
}
