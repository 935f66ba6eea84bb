// The scene that the engine would load, built in code: every manager, data object, menu, label,
// button, template, map and level, park spot, car, ad company, store item, reward and social item
// that the game's scripts look up, with their inspector values.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public static GameObject root;

	/// <summary>Builds the scene as an iOS device of the App Store build, with its saved data
	/// under dataPath, and runs the first frame (the scripts' Start).</summary>
	public static void start(string dataPath)
	{
		Engine.unloadAll();
		Application.persistentDataPath = dataPath;
		Application.platform = RuntimePlatform.IPhonePlayer;
		AppStore.Billing.catalogue["MONEY_PACK_SMALL"] = "$0.99";
		AppStore.Billing.catalogue["MONEY_PACK_BIG"] = "$4.99";
		AppStore.Billing.catalogue["STARTER_PACK"] = "$1.99";

		// The root starts inactive, so every object built under it reports activeInHierarchy false
		// until the whole tree and all its cross-references are wired; it is activated only after
		// build returns, and Player's find and print skip inactive objects.
		root = new GameObject("Scene");
		root.SetActive(false);
		build();
		root.SetActive(true);
		// One frame of the same length that Player steps after each command.
		Engine.step(Player.FRAME);
	}

	static void build()
	{
		add<AppStart>(root, "AppStart");
		add<AppInfo>(root, "AppInfo", a =>
		{
			a.store = Stores.Store.APP_STORE;
			a.NAME = "Car Parking"; a.COMPANY = "Example Games Studio"; a.VERSION = "1.0";
			a.UNITY_PACKAGE = "com.example.carparking"; a.PACKAGE = "com.example.carparking";
			a.URL_FACEBOOK = "https://facebook.example.com/carparking";
			a.URL_TWITTER = "https://twitter.example.com/carparking";
			a.URL_YOUTUBE = "https://youtube.example.com/carparking";
		});

		// All nine data components sit on the single DataCenter object; each field points at a
		// component of that one object, not at a child.
		DataCenter data = add<DataCenter>(root, "DataCenter");
		data.gameData = data.gameObject.AddComponent<GameDataObject>();
		data.playerData = data.gameObject.AddComponent<PlayerData>();
		data.settingData = data.gameObject.AddComponent<SettingsData>();
		data.appAnalyticsData = data.gameObject.AddComponent<AppAnalyticsData>();
		data.carData = data.gameObject.AddComponent<CarData>();
		data.levelData = data.gameObject.AddComponent<LevelData>();
		data.dailyGiftData = data.gameObject.AddComponent<DailyGiftData>();
		data.socialData = data.gameObject.AddComponent<SocialData>();
		data.storeData = data.gameObject.AddComponent<StoreData>();

		buildManagement();
		buildAds();
		buildServices();
		buildUI();
	}

	static void buildManagement()
	{
		// ManagementGame and ManagementGamePlay are child objects of Management, and every manager
		// below is a child of one of those two.
		Management management = add<Management>(root, "Management");
		ManagementGame game = management.game = add<ManagementGame>(management.gameObject, "ManagementGame");
		ManagementGamePlay gamePlay = management.gamePlay = add<ManagementGamePlay>(management.gameObject, "ManagementGamePlay");

		game.gameStartManager = add<GameStartManager>(game.gameObject, "GameStartManager");
		game.levelManager = add<LevelManager>(game.gameObject, "LevelManager");
		// Map numbers run 1 to 3 and also feed each map's sprite name and level positions; the
		// coming-soon map gets a level count of zero, so map() adds no Level objects under it.
		map(game.levelManager, LevelData.Maps.MAP_001, 1, "Downtown", 3);
		map(game.levelManager, LevelData.Maps.MAP_002, 2, "Harbor", 2);
		map(game.levelManager, LevelData.Maps.MAP_999_COMING_SOON, 3, "Coming Soon", 0);

		game.garageManager = add<GarageManager>(game.gameObject, "GarageManager");
		// Arguments are cost, motor, brake and steer; the first car costs 0.
		car(game.garageManager, CarData.Cars.CAR_001, 0, 0.4f, 0.5f, 0.6f);
		car(game.garageManager, CarData.Cars.CAR_002, 100000, 0.6f, 0.6f, 0.5f);
		car(game.garageManager, CarData.Cars.CAR_003, 250000, 0.9f, 0.7f, 0.7f);

		game.purchaseManager = add<PurchaseManager>(game.gameObject, "PurchaseManager");

		// The classic item fills its fields by name as they are spelled, including decription.
		game.storeManager = add<StoreManager>(game.gameObject, "StoreManager");
		add<StoreItem_Classic>(game.storeManager.gameObject, "CrashAllowance", s =>
		{
			s.headline = "Crash allowance"; s.decription = "One more crash allowed in every level"; s.value = "+1";
		});
		// The value is passed to valueInt; money packs are MULTI_USE and the starter pack
		// SINGLE_USE.
		iap(game.storeManager, StoreData.InAppPurchase.MONEY_PACK_SMALL, "Small money pack", 100000, ItemUse.Use.MULTI_USE);
		iap(game.storeManager, StoreData.InAppPurchase.MONEY_PACK_BIG, "Big money pack", 1000000, ItemUse.Use.MULTI_USE);
		iap(game.storeManager, StoreData.InAppPurchase.STARTER_PACK, "Starter pack", 500000, ItemUse.Use.SINGLE_USE);

		game.rewardManager = add<RewardManager>(game.gameObject, "RewardManager");
		// FIRST_SCORE is SINGLE_USE with a score target of 100 and reward money of 5000; the
		// TOTAL_SCORE reward below is MULTI_USE and sets neither a target nor money here.
		add<Reward>(game.rewardManager.gameObject, "FirstScore", r =>
		{
			r.reward = Reward.Rewards.FIRST_SCORE; r.use = ItemUse.Use.SINGLE_USE; r.scoreTarget = 100; r.rewardMoney = 5000;
			r.headline = "First park"; r.describtion = "Earn your first 100 score"; r.valueDescription = "100"; r.rewardString = "";
		});
		add<Reward>(game.rewardManager.gameObject, "TotalScore", r =>
		{
			r.reward = Reward.Rewards.TOTAL_SCORE; r.use = ItemUse.Use.MULTI_USE;
			r.headline = "Score hunter"; r.describtion = "Every 20,000 score"; r.valueDescription = "20,000"; r.rewardString = "";
		});

		game.socialManager = add<SocialManager>(game.gameObject, "SocialManager");
		social(game.socialManager, SocialData.SocialItems.RATE, "Rate the game", 1000);
		social(game.socialManager, SocialData.SocialItems.FACEBOOK, "Like us", 500);
		social(game.socialManager, SocialData.SocialItems.TWITTER, "Follow us", 500);

		// VehicleManager is created as a sibling of the adapter under the ManagementGame object,
		// not as its child; the adapter reaches it only through the field.
		game.vehicleManagerAdapter = add<VehicleManagerAdapter>(game.gameObject, "VehicleManagerAdapter");
		VehicleManager vehicleManager = game.vehicleManagerAdapter.vehicleManager = add<VehicleManager>(game.gameObject, "VehicleManager");
		CameraController cameras = vehicleManager.cameraController = add<CameraController>(vehicleManager.gameObject, "CameraController");
		// The three cameras are separate children of the CameraController object, in follow, top,
		// driver order.
		cameras.cameras = new[] { add<Camera>(cameras.gameObject, "Camera_Follow"), add<Camera>(cameras.gameObject, "Camera_Top"), add<Camera>(cameras.gameObject, "Camera_Driver") };

		gamePlay.parkManager = add<ParkManager>(gamePlay.gameObject, "ParkManager");
		gamePlay.timeManager = add<TimeManager>(gamePlay.gameObject, "TimeManager");
		gamePlay.vehicleInput = add<VehicleInput>(gamePlay.gameObject, "VehicleInput");
	}

	/// <summary>
	/// Builds one Map object named after its id under the LevelManager, then levelCount Level
	/// objects under it. Each level has a park spot with four trigger sensors, two crashable props
	/// and a parked car. For "Downtown" with number 1 and 3 levels: levels MAP_001_LEVEL_1..3 get
	/// times 30, 40, 50 and positions (100,0,0), (100,0,50), (100,0,100), and the map sprite is
	/// "map_1".
	/// </summary>
	static void map(LevelManager levels, LevelData.Maps id, int number, string name, int levelCount)
	{
		Map m = add<Map>(levels.gameObject, id.ToString(), x => { x.mapID = id; x.mapNumber = number; x.mapName = name; x.spriteMap = "map_" + number; });
		for (int i = 0; i < levelCount; i++)
		{
			Level level = add<Level>(m.gameObject, m.name + "_LEVEL_" + (i + 1), l =>
			{
				// The level id is the loop index cast to LevelData.Levels, so the first level of
				// every map gets the enum value 0; levelNumber is one-based.
				l.levelID = (LevelData.Levels)i; l.levelNumber = i + 1; l.time = 30 + 10 * i;
			});
			level.transform.localPosition = new Vector3(100 * number, 0, 50 * i);
			// Each sensor object is named by its enum value's ToString, which is the exact text
			// Player's sensor() compares against, so "enter FRONT_LEFT" finds the FRONT_LEFT
			// sensor of the current level.
			level.parkObject = add<ParkObject>(level.gameObject, "ParkSpot");
			var sensors = new List<ParkSensor>();
			foreach (ParkSensor.Sensor s in new[] { ParkSensor.Sensor.FRONT_LEFT, ParkSensor.Sensor.FRONT_RIGHT, ParkSensor.Sensor.BACK_LEFT, ParkSensor.Sensor.BACK_RIGHT })
			{
				sensors.Add(add<ParkSensor>(level.parkObject.gameObject, s.ToString(), x => x.sensor = s));
				// The trigger collider is added to the sensor just appended, which is the last
				// list entry.
				sensors[sensors.Count - 1].gameObject.AddComponent<Collider>().isTrigger = true;
			}
			// Only these four sensors go into the park spot's list; Player's sensor() searches
			// this array and throws from First when no name matches.
			level.parkObject.parkActiveSensorList = sensors.ToArray();
			// Every level gets its own Cone and Barrier with the same names, so Player's hit
			// passes the current level's object to find to pick the right one.
			foreach (string crashable in new[] { "Cone", "Barrier" })
				add<Crashable>(level.gameObject, crashable, c => c.isCrashAvailable = true).gameObject.AddComponent<Collider>();
			// The parked car is both a LevelVehicle and a Crashable with a collider, so it can be
			// hit by name like the props; its body material is a separate child object "Body"
			// carrying the Renderer.
			LevelVehicle parked = add<LevelVehicle>(level.gameObject, "ParkedCar");
			parked.gameObject.AddComponent<Crashable>().isCrashAvailable = true;
			parked.gameObject.AddComponent<Collider>();
			parked.bodyMaterial = go("Body", parked.gameObject);
			parked.bodyMaterial.AddComponent<Renderer>();
		}
	}

	/// <summary>
	/// Adds one Car under the GarageManager, named by its id, with its price and handling values, a
	/// 1000 mass Rigidbody, a collider and a crash detector on the same object.
	/// </summary>
	static void car(GarageManager garage, CarData.Cars id, int cost, float motor, float brake, float steer)
	{
		Car c = add<Car>(garage.gameObject, id.ToString(), x => { x.carID = id; x.carCost = cost; x.motor = motor; x.brake = brake; x.steer = steer; });
		c.gameObject.AddComponent<Rigidbody>().mass = 1000;
		c.gameObject.AddComponent<Collider>();
		c.gameObject.AddComponent<Detector_Crash>();
	}

	static void iap(StoreManager store, StoreData.InAppPurchase type, string headline, int value, ItemUse.Use use)
	{
		// The object is named by the purchase type, matching the keys put into the billing
		// catalogue in start.
		add<StoreItem_InAppPurchase>(store.gameObject, type.ToString(), x => { x.type = type; x.headline = headline; x.valueInt = value; x.use = use; });
	}

	static void social(SocialManager manager, SocialData.SocialItems type, string text, int money)
	{
		// The sprite name is "icon_" plus the lowercased item name, e.g. RATE gives "icon_rate".
		add<SocialItem>(manager.gameObject, type.ToString(), x => { x.socialItemType = type; x.describtion = text; x.rewardMoney = money; x.spriteName = "icon_" + type.ToString().ToLower(); });
	}

	/// <summary>
	/// Every ad company object lives under the Companies child; the video combo company lists the
	/// Chartboost and AdColony instances created just before it, so those two must be built first.
	/// </summary>
	static void buildAds()
	{
		AdvertisementManager ads = add<AdvertisementManager>(root, "AdvertisementManager");
		ads.eligibility = ads.gameObject.AddComponent<Eligibility>();
		ads.advertisementData = ads.gameObject.AddComponent<AdvertisementData>();
		ads.advertisementController = ads.gameObject.AddComponent<AdvertisementController>();
		ads.companiesParentObjectUsed = go("Companies", ads.gameObject);
		ADC_Admob admob = company<ADC_Admob>(ads, Advertisements.Company.ADMOB);
		ADC_Chartboost chartboost = company<ADC_Chartboost>(ads, Advertisements.Company.CHARTBOOST);
		ADC_AdColony adColony = company<ADC_AdColony>(ads, Advertisements.Company.ADCOLONY);
		company<ADC_VideoCombo>(ads, Advertisements.Company.VIDEO_COMBO).videoAdCompaniesList = new List<AdvertisementVideoCompany> { chartboost, adColony };
	}

	/// <summary>
	/// The company object is named after its class, e.g. "ADC_Admob", and each company gets an
	/// Eligibility component of its own.
	/// </summary>
	static T company<T>(AdvertisementManager ads, Advertisements.Company company) where T : AdvertisementCompany
	{
		T c = add<T>(ads.companiesParentObjectUsed, typeof(T).Name, x => x.company = company);
		c.eligibility = c.gameObject.AddComponent<Eligibility>();
		return c;
	}

	static void buildServices()
	{
		// The services and purchase stores are kept under the Services and Stores child objects
		// that their managers point to.
		GameServiceManager services = add<GameServiceManager>(root, "GameServiceManager");
		services.eligibility = services.gameObject.AddComponent<Eligibility>();
		services.gameServiceController = services.gameObject.AddComponent<GameServiceController>();
		services.gameServiceParentObjectUsed = go("Services", services.gameObject);
		add<GS_AppleAppStore>(services.gameServiceParentObjectUsed, "GS_AppleAppStore", s => s.service = GameServices.Service.APPLE_APP_STORE);

		InAppPurchasesManager purchases = add<InAppPurchasesManager>(root, "InAppPurchasesManager");
		purchases.eligibility = purchases.gameObject.AddComponent<Eligibility>();
		purchases.storeParentObjectUsed = go("Stores", purchases.gameObject);
		add<IAPS_AppleAppStore>(purchases.storeParentObjectUsed, "IAPS_AppleAppStore", s => s.store = Stores.Store.APP_STORE);
		add<IAPS_GooglePlay>(purchases.storeParentObjectUsed, "IAPS_GooglePlay");
	}

	static void buildUI()
	{
		// Player's show prints everything under this "UI" object, so only objects built below it
		// appear in the printed screen.
		UI_MainManager ui = add<UI_MainManager>(root, "UI");
		ui.uiScreenManager = add<UI_ScreenManager>(ui.gameObject, "Screens");
		UI_Screen menuScreen = add<UI_Screen>(ui.uiScreenManager.gameObject, "MENU", s => s.screenType = UI_Screens.Screen.MENU);
		UI_Screen playScreen = add<UI_Screen>(ui.uiScreenManager.gameObject, "GAME_PLAY", s => s.screenType = UI_Screens.Screen.GAME_PLAY);
		// The menu manager is a child of the MENU screen object, so if that screen object is
		// inactive no menu under it is active in the hierarchy.
		ui.uiMenuManager = add<UI_MenuManager>(menuScreen.gameObject, "Menus");
		// fill first creates every unset widget field of the notification manager as its children;
		// the two labels are then moved under the notification object, so they show and hide with
		// it.
		ui.uiNotificationManager = fill(add<UI_NotificationManager>(ui.gameObject, "Notifications"));
		ui.uiNotificationManager.lblHeadline.transform.SetParent(ui.uiNotificationManager.notification.transform);
		ui.uiNotificationManager.lblText.transform.SetParent(ui.uiNotificationManager.notification.transform);

		GameObject menus = ui.uiMenuManager.gameObject;
		// Each menu object is named by its menu enum value and hangs under Menus; CREDITS gets
		// only a back button.
		buildHome(menu<UI_Menu_Home>(menus, UI_Menus.Menu.HOME));
		buildSettings(menu<UI_Menu_Settings>(menus, UI_Menus.Menu.SETTINGS));
		buildPause(menu<UI_Menu_Pause>(menus, UI_Menus.Menu.PAUSE));
		buildLevelsMap(menu<UI_Menu_Levels_Map>(menus, UI_Menus.Menu.LEVELS_MAP));
		buildLevels(menu<UI_Menu_Level>(menus, UI_Menus.Menu.LEVELS));
		buildGameEnd(menu<UI_Menu_GameEnd>(menus, UI_Menus.Menu.GAME_END));
		buildGarage(menu<UI_Menu>(menus, UI_Menus.Menu.GARAGE));
		buildStore(menu<UI_Menu_Store>(menus, UI_Menus.Menu.STORE));
		buildRewards(menu<UI_Menu_Rewards>(menus, UI_Menus.Menu.REWARDS));
		buildHelp(menu<UI_Menu_Help>(menus, UI_Menus.Menu.HELP));
		back(menu<UI_Menu>(menus, UI_Menus.Menu.CREDITS).gameObject);
		buildTest(menu<UI_Menu>(menus, UI_Menus.Menu.TEST));
		buildGamePlay(playScreen.gameObject);
	}

	/// <summary>
	/// Adds a menu component of type T under the menus object, named by and tagged with the menu
	/// type.
	/// </summary>
	static T menu<T>(GameObject menus, UI_Menus.Menu type) where T : UI_Menu
	{
		return add<T>(menus, type.ToString(), m => m.menuType = type);
	}

	static void buildHome(UI_Menu_Home home)
	{
		fill(home);
		button<BtnMenu>(home.gameObject, "btnPlay", b => b.menuType = UI_Menus.Menu.LEVELS_MAP);
		button<BtnPlay>(home.gameObject, "btnContinue", b => b.playMode = GamePlayModes.Mode.LEVEL);
		foreach (UI_Menus.Menu m in new[] { UI_Menus.Menu.GARAGE, UI_Menus.Menu.STORE, UI_Menus.Menu.REWARDS, UI_Menus.Menu.SETTINGS, UI_Menus.Menu.HELP, UI_Menus.Menu.CREDITS, UI_Menus.Menu.TEST, UI_Menus.Menu.HOME })
			button<BtnMenu>(home.gameObject, "btn" + m.ToString().Substring(0, 1) + m.ToString().Substring(1).ToLower(), b => b.menuType = m);
		button<BtnGameService>(home.gameObject, "btnLeaderboard", b => b.serviceType = GameServices.ServiceType.SHOW_LEADERBOARDS);
		button<BtnGameService>(home.gameObject, "btnLeaderboardShow", b => { b.serviceType = GameServices.ServiceType.SHOW_LEADERBOARDS; b.actionType = BtnGameService.ActionType.SHOW; });
		button<BtnGameService>(home.gameObject, "btnSubmitScore", b => b.serviceType = GameServices.ServiceType.SUBMIT_LEADERBOARDS);
		button<BtnAdvertisement>(home.gameObject, "btnVideo", b => { b.company = Advertisements.Company.VIDEO_COMBO; b.type = Advertisements.Type.VIDEO; });
		button<BtnAdvertisement>(home.gameObject, "btnMoreGames", b => { b.company = Advertisements.Company.CHARTBOOST; b.type = Advertisements.Type.APP_WALL; });
		button<BtnActionSocial>(home.gameObject, "btnRate", b => b.social = SocialData.SocialItems.RATE);
		button<BtnActionSocial>(home.gameObject, "btnFacebook", b => b.social = SocialData.SocialItems.FACEBOOK);
	}

	static void buildSettings(UI_Menu_Settings settings)
	{
		// Only the vehicle control popup is stored on the settings menu; the hand and draw
		// distance popups get their items from their enum names, in declaration order.
		settings.popUpVehicleControl = popup(settings.gameObject, "popUpVehicleControl", SettingsData.Settings.VEHICLE_CONTROL);
		popup(settings.gameObject, "popUpHand", SettingsData.Settings.HAND_MAIND).items.AddRange(Enum.GetNames(typeof(SettingsData.HandMain)));
		popup(settings.gameObject, "popUpDrawDistance", SettingsData.Settings.WORLD_DRAW_DISTANCE).items.AddRange(Enum.GetNames(typeof(SettingsData.WorldDrawDistance)));
		back(settings.gameObject);
	}

	/// <summary>
	/// The popup list and its BtnSettingsPopUp script share one object, so Player's choose, which
	/// sets the popup value by object name, reaches the setting's script.
	/// </summary>
	static UIPopupList popup(GameObject parent, string name, SettingsData.Settings setting)
	{
		UIPopupList list = add<UIPopupList>(parent, name);
		list.gameObject.AddComponent<BtnSettingsPopUp>().setting = setting;
		return list;
	}

	static void buildPause(UI_Menu_Pause pause)
	{
		button<BtnActionGame>(pause.gameObject, "btnResume", b => b.actionType = BtnActionGame.ActionType.RESUME);
		button<BtnActionGame>(pause.gameObject, "btnRestart", b => b.actionType = BtnActionGame.ActionType.RESTART);
		button<BtnMenu>(pause.gameObject, "btnHome", b => b.menuType = UI_Menus.Menu.HOME);
	}

	static void buildLevelsMap(UI_Menu_Levels_Map levelsMap)
	{
		// The map card's info box holds its three labels and progress bar; the labels are set by
		// field name through reflection, so each string must match a public field of UI_Level_Map
		// exactly or GetField returns null and SetValue fails.
		UI_Level_Map card = levelsMap.uiLevelMap = add<UI_Level_Map>(levelsMap.gameObject, "MapCard");
		card.infoBox = go("infoBox", card.gameObject);
		foreach (string label in new[] { "lblMapName", "lblLevelsCompleted", "lblStarsEarned" })
			typeof(UI_Level_Map).GetField(label).SetValue(card, add<UILabel>(card.infoBox, label));
		card.progressBar = add<UIProgressBar>(card.infoBox, "progressBar");
		card.btnMap = button<BtnMap>(card.gameObject, "btnOpenLevels", b => b.actionType = BtnMap.Action.OPEN_LEVELS);
		card.unlockThisMap = go("unlockThisMap", card.gameObject);
		button<BtnUnlock>(card.unlockThisMap, "btnUnlockMap", b => b.unlockType = BtnUnlock.Unlock.MAP);
		card.comingSoon = add<UILabel>(card.gameObject, "lblComingSoon", l => l.text = "Coming soon").gameObject;
		// fill runs after the explicit assignments, so it only creates the card's widget fields
		// still left null.
		fill(card);
		levelsMap.btnShowNext = button<BtnMap>(levelsMap.gameObject, "btnNextMap", b => b.actionType = BtnMap.Action.SHOW_NEXT);
		levelsMap.btnShowPrevious = button<BtnMap>(levelsMap.gameObject, "btnPreviousMap", b => b.actionType = BtnMap.Action.SHOW_PREVIOUS);
		// lblUnlockMapCost is created by fill under the menu and then reparented under
		// unlockThisMap, so it is visible only when that unlock group is active.
		fill(levelsMap);
		levelsMap.lblUnlockMapCost.transform.SetParent(card.unlockThisMap.transform);
		back(levelsMap.gameObject);
	}

	static void buildLevels(UI_Menu_Level levels)
	{
		UI_Level_Template template = levels.levelTemplate = add<UI_Level_Template>(levels.gameObject, "Level");
		template.locked = go("locked", template.gameObject);
		template.unLocked = go("unLocked", template.gameObject);
		template.spriteLocked = add<UISprite>(template.locked, "spriteLocked");
		template.btnLevel = button<BtnLevel>(template.unLocked, "btnLevel");
		// Each of these template fields gets a child under unLocked whose component type is the
		// field's own declared type, looked up by reflection.
		foreach (string field in new[] { "lblLevelNumber", "spriteStarsBase", "spriteStar01", "spriteStar02", "spriteStar03", "spriteTick" })
		{
			FieldInfo f = typeof(UI_Level_Template).GetField(field);
			f.SetValue(template, add(template.unLocked, field, f.FieldType));
		}
		// The grid, the unlock group with its button and its cost label are set before fill, so
		// fill does not create a second copy of them.
		levels.levelsGridParent = add<UIGrid>(levels.gameObject, "levelsGrid");
		levels.unlockNextLevel = go("unlockNextLevel", levels.gameObject);
		button<BtnUnlock>(levels.unlockNextLevel, "btnUnlockLevel", b => b.unlockType = BtnUnlock.Unlock.LEVEL);
		levels.lblUnlockNextLevelCost = add<UILabel>(levels.unlockNextLevel, "lblUnlockNextLevelCost");
		fill(levels);
		back(levels.gameObject);
	}

	static void buildGameEnd(UI_Menu_GameEnd gameEnd)
	{
		UI_GameEnd_Win win = gameEnd.uiGameEndWin = add<UI_GameEnd_Win>(gameEnd.gameObject, "Win");
		win.mainContainer = go("winPanel", win.gameObject);
		// The next-level button is stored as its GameObject and is built with isLocked false and
		// PLAY_NEXT.
		win.btnNextLevel = button<BtnLevel>(win.mainContainer, "btnNextLevel", b => { b.levelPlay = LevelManager.LevelPlay.PLAY_NEXT; b.isLocked = false; }).gameObject;
		win.lblMapCompleted = add<UILabel>(win.mainContainer, "lblMapCompleted", l => l.text = "Map completed");
		// Passing mainContainer makes fill put the win panel's remaining widgets under winPanel
		// rather than under the Win object; the lose panel is filled the same way.
		fill(win, win.mainContainer);
		UI_GameEnd_Lose lose = gameEnd.uiGameEndLose = add<UI_GameEnd_Lose>(gameEnd.gameObject, "Lose");
		lose.mainContainer = go("losePanel", lose.gameObject);
		button<BtnActionGame>(lose.mainContainer, "btnRetry", b => b.actionType = BtnActionGame.ActionType.RESTART);
		fill(lose, lose.mainContainer);
		button<BtnMenu>(gameEnd.gameObject, "btnHome", b => b.menuType = UI_Menus.Menu.HOME);
		button<BtnMenu>(gameEnd.gameObject, "btnLevels", b => b.menuType = UI_Menus.Menu.LEVELS);
	}

	static void buildGarage(UI_Menu garage)
	{
		UI_CarData carData = add<UI_CarData>(garage.gameObject, "CarData");
		carData.btnGarage = button<BtnGarage>(carData.gameObject, "btnGarage", b => b.actionType = BtnGarage.ActionType.BUY_CAR);
		carData.lblBtnBuyCar = add<UILabel>(carData.btnGarage.gameObject, "lblBtnBuyCar");
		carData.lblUsingCar = add<UILabel>(carData.gameObject, "lblUsingCar", l => l.text = "In use");
		fill(carData);
		button<BtnGarage>(garage.gameObject, "btnNextCar", b => b.actionType = BtnGarage.ActionType.NEXT_CAR);
		button<BtnGarage>(garage.gameObject, "btnPreviousCar", b => b.actionType = BtnGarage.ActionType.PREVIOUS_CAR);
		back(garage.gameObject);
	}

	static void buildStore(UI_Menu_Store store)
	{
		// Grids and item templates are set before fill(store), so fill only adds the store's other
		// unset widgets.
		store.storeItemClassicParent = add<UIGrid>(store.gameObject, "classicGrid").gameObject;
		UI_StoreItem_Classic_Template classic = add<UI_StoreItem_Classic_Template>(store.gameObject, "StoreItem");
		fill(classic);
		store.storeItemClassicTemplate = classic.gameObject;
		fill(store);

		UI_InAppPurchases purchases = add<UI_InAppPurchases>(store.gameObject, "InAppPurchases");
		purchases.received = go("received", purchases.gameObject);
		purchases.gridParent = add<UIGrid>(purchases.received, "purchaseGrid").gameObject;
		purchases.notReceived = add<UILabel>(purchases.gameObject, "lblWaitingForStore", l => l.text = "Connecting to the store...").gameObject;
		UI_StoreItem_InAppPurchase_Template item = add<UI_StoreItem_InAppPurchase_Template>(purchases.received, "PurchaseItem");
		fill(item);
		purchases.itemTemplate = item.gameObject;
		button<BtnInAppPurchase>(store.gameObject, "btnRestore", b => b.action = BtnInAppPurchase.Action.RESTORE);
		button<BtnInAppPurchase>(store.gameObject, "btnCancel", b => b.action = BtnInAppPurchase.Action.CANCEL);
		back(store.gameObject);
	}

	static void buildRewards(UI_Menu_Rewards rewards)
	{
		rewards.rewardsParentGridSingleEarn = add<UIGrid>(rewards.gameObject, "singleGrid").gameObject;
		rewards.rewardsParentGridMultiEarn = add<UIGrid>(rewards.gameObject, "multiGrid").gameObject;
		// fill creates each template's children, including lblEarnMoney, uiProgressBar,
		// spriteTick, progress and earned, which the loop then regroups under the progress and
		// earned objects.
		rewards.rewardTemplateSingle = fill(add<UI_Reward_Template>(rewards.gameObject, "RewardSingle")).gameObject;
		rewards.rewardTemplateMulti = fill(add<UI_Reward_Template>(rewards.gameObject, "RewardMulti")).gameObject;
		foreach (GameObject template in new[] { rewards.rewardTemplateSingle, rewards.rewardTemplateMulti })
		{
			UI_Reward_Template t = template.GetComponent<UI_Reward_Template>();
			t.lblEarnMoney.transform.SetParent(t.progress.transform);
			t.uiProgressBar.transform.SetParent(t.progress.transform);
			t.spriteTick.transform.SetParent(t.earned.transform);
		}
		fill(rewards);

		UI_SocialItems socials = add<UI_SocialItems>(rewards.gameObject, "SocialItems");
		socials.gridParent = add<UIGrid>(socials.gameObject, "socialGrid").gameObject;
		// btnGo is set inside add's callback, which runs before fill, so fill leaves it alone and
		// creates only the template's other widgets.
		socials.itemTemplate = fill(add<UI_SocialItem_Template>(socials.gameObject, "SocialItem", t => t.btnGo = add<UIButton>(t.gameObject, "btnGo"))).gameObject;
		back(rewards.gameObject);
	}

	static void buildHelp(UI_Menu_Help help)
	{
		help.helpItemTemplate = fill(add<UI_HelpItem_Template>(help.gameObject, "HelpItem")).gameObject;
		// Each tab grid is stored in the field "tabParentGrid_" plus the tab name and its object
		// is named "tab" plus that name, e.g. tabGeneral.
		foreach (string tab in new[] { "General", "Parking", "Credits" })
			typeof(UI_Menu_Help).GetField("tabParentGrid_" + tab).SetValue(help, add<UIGrid>(help.gameObject, "tab" + tab).gameObject);
		back(help.gameObject);
	}

	static void buildTest(UI_Menu test)
	{
		fill(add<UI_Development>(test.gameObject, "Development"));
		// One button per TestType value, named "btn" plus the value's name.
		foreach (BtnDevelopment.TestType t in Enum.GetValues(typeof(BtnDevelopment.TestType)))
			button<BtnDevelopment>(test.gameObject, "btn" + t, b => b.testType = t);
		back(test.gameObject);
	}

	static void buildGamePlay(GameObject screen)
	{
		fill(add<UI_GamePlay_Telemetry>(screen, "Telemetry", t => t.uiGamePlayPartType = UI_GamePlays.Part.TELEMETRY));

		UI_GamePlay_Crash crash = add<UI_GamePlay_Crash>(screen, "Crash");
		crash.crashBox = go("crashBox", crash.gameObject);
		crash.lblCrash = add<UILabel>(crash.crashBox, "lblCrash");

		UI_GamePlayPart_ParkIndicator park = add<UI_GamePlayPart_ParkIndicator>(screen, "ParkIndicator", p => p.uiGamePlayPartType = UI_GamePlays.Part.PARK_INDICATOR);
		park.parkIndicator = go("parkIndicator", park.gameObject);
		park.parked = add<UILabel>(park.parkIndicator, "lblParked", l => l.text = "Parked").gameObject;
		park.progressBar = add<UIProgressBar>(park.parkIndicator, "parkProgress");
		var uiSensors = new List<UI_Sensor>();
		// The park indicator gets one UI sensor for every ParkSensor.Sensor value, each with an on
		// and an off sprite as children.
		foreach (ParkSensor.Sensor s in Enum.GetValues(typeof(ParkSensor.Sensor)))
		{
			UI_Sensor sensor = add<UI_Sensor>(park.parkIndicator, "sensor" + s, x => x.parkSensor = s);
			sensor.spriteColliding = add<UISprite>(sensor.gameObject, "spriteColliding", x => x.spriteName = "sensor_on");
			sensor.spriteNotColliding = add<UISprite>(sensor.gameObject, "spriteNotColliding", x => x.spriteName = "sensor_off");
			uiSensors.Add(sensor);
		}
		park.uiSensorList = uiSensors.ToArray();
		fill(park);

		UI_GamePlay_MenuButtons buttons = add<UI_GamePlay_MenuButtons>(screen, "MenuButtons");
		// Both buttons are stored as the UIButton component that button() put on the same object
		// as the script.
		buttons.btnPause = button<BtnMenu>(buttons.gameObject, "btnPause", b => b.menuType = UI_Menus.Menu.PAUSE).GetComponent<UIButton>();
		buttons.btnCamera = button<BtnCamera>(buttons.gameObject, "btnCamera").GetComponent<UIButton>();

		UI_GamePlay_VehicleControls controls = add<UI_GamePlay_VehicleControls>(screen, "VehicleControls");
		// The steering wheel object carries its script and a UISprite placed at (200, 150, 0),
		// with its camera on a child object named uiCamera.
		VehicleSteerWheelInput wheel = add<VehicleSteerWheelInput>(controls.gameObject, "wheel");
		wheel.camera = add<Camera>(wheel.gameObject, "uiCamera");
		wheel.uiWidget = wheel.gameObject.AddComponent<UISprite>();
		wheel.uiWidget.transform.localPosition = new Vector3(200, 150, 0);
		controls.wheel = wheel.gameObject;
		controls.arrows = go("arrows", controls.gameObject);
		button<BtnArrowLeft>(controls.arrows, "btnLeft");
		button<BtnArrowRight>(controls.arrows, "btnRight");
		// The gas slider's UISlider sits on the same object as its script, so Player's slide,
		// which sets the slider value and then sends OnPress to that object, reaches both.
		BtnGasSlider gas = add<BtnGasSlider>(controls.gameObject, "gasSlider");
		gas.gasSlider = gas.gameObject.AddComponent<UISlider>();
		button<BtnBreak>(controls.gameObject, "btnBrake");
		BtnGear gear = button<BtnGear>(controls.gameObject, "btnGear");
		gear.spriteD = add<UISprite>(gear.gameObject, "spriteD", x => x.spriteName = "gear_D");
		gear.spriteR = add<UISprite>(gear.gameObject, "spriteR", x => x.spriteName = "gear_R");
	}

	/// <summary>
	/// Many menus get a button with this same name; Player's find returns the first active one in
	/// depth-first child order unless a #N suffix picks another.
	/// </summary>
	static void back(GameObject menu)
	{
		button<BtnActionGame>(menu, "btnBack", b => b.actionType = BtnActionGame.ActionType.MENU_BACK);
	}

	/// <summary>A button: a UIButton with the game's script on the same object.</summary>
	static T button<T>(GameObject parent, string name, Action<T> set = null) where T : Component
	{
		// The UIButton is added before the script, so both sit on the new object when the setter
		// runs.
		GameObject g = go(name, parent);
		g.AddComponent<UIButton>();
		T script = g.AddComponent<T>();
		set?.Invoke(script);
		return script;
	}

	/// <summary>
	/// The new object is parented under the given one; while the root is inactive it stays inactive
	/// in the hierarchy too.
	/// </summary>
	public static GameObject go(string name, GameObject parent)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent.transform);
		return g;
	}

	/// <summary>
	/// Runs the optional setter right after the component is added and before the caller sees it,
	/// so values set there count as already set for a later fill.
	/// </summary>
	static T add<T>(GameObject parent, string name, Action<T> set = null) where T : Component
	{
		T c = (T)add(parent, name, typeof(T));
		set?.Invoke(c);
		return c;
	}

	/// <summary>
	/// Untyped form used where the component type is only known at run time from a field's type.
	/// </summary>
	static Component add(GameObject parent, string name, Type type)
	{
		return go(name, parent).AddComponent(type);
	}

	/// <summary>
	/// Matched against a field's exact declared type, so a field whose type is a subclass of one of
	/// these is not filled; GameObject fields get a plain empty child object.
	/// </summary>
	static readonly Type[] widgetTypes = { typeof(UILabel), typeof(UISprite), typeof(UIButton), typeof(UIProgressBar), typeof(UISlider), typeof(UIWidget), typeof(UIGrid), typeof(UIScrollView), typeof(GameObject) };

	/// <summary>Gives every unset public widget field of a component a child object of its own,
	/// named after the field, under the given parent (the component's object by default).</summary>
	static T fill<T>(T component, GameObject parent = null) where T : Component
	{
		// Walks the component's class and its base classes up to, but not including,
		// MonoBehaviour; DeclaredOnly makes each level list only its own public fields, so no
		// field is visited twice. A field counts as unset when its value is null as a
		// UnityEngine.Object, and it then gets a child named after the field, e.g. a null lblText
		// field gets a "lblText" child holding a UILabel.
		parent = parent ?? component.gameObject;
		for (Type t = component.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (Array.IndexOf(widgetTypes, f.FieldType) >= 0 && f.GetValue(component) as UnityEngine.Object == null)
					f.SetValue(component, f.FieldType == typeof(GameObject) ? (object)go(f.Name, parent) : add(parent, f.Name, f.FieldType));
		return component;
	}
}
