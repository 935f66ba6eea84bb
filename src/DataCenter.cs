using UnityEngine;

/// <summary>
/// Singleton holding every saved data object of the game. Awake loads them all.
/// </summary>
public class DataCenter : MonoBehaviour {

	// references ////////////////////////////////////////////////////////

	public GameDataObject gameData;
	public PlayerData playerData;
	public SettingsData settingData;
	public AppAnalyticsData appAnalyticsData;
	public CarData carData;
	public LevelData levelData;
	public DailyGiftData dailyGiftData;
	public SocialData socialData;
	public StoreData storeData;

	public bool isLog = true;

	#region Singleton properties
	private static DataCenter mInstance = null;
	public static DataCenter Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(DataCenter)) as DataCenter;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("DataCenter");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<DataCenter>();
				}
			}
			return mInstance;
		}
	}
	#endregion

	void Awake()
	{
		if (mInstance == null || mInstance == this)
		{
			mInstance = this;
			GameObject.DontDestroyOnLoad(gameObject);	
		}
		else
		{
			Destroy(gameObject);
			return;
		}

		load();
	}

	private DataObject[] dataObjects()
	{
		return new DataObject[] { gameData, playerData, settingData, appAnalyticsData, carData, levelData, dailyGiftData, socialData, storeData };
	}

	public void load()
	{
		foreach (DataObject data in dataObjects())
		{
			data.load();
		}
		log("All data loaded");
	}

	public void save()
	{
		foreach (DataObject data in dataObjects())
		{
			data.save();
		}
		log("All data saved");
	}

	/// <summary>
	/// Empties the storage. The values in memory stay until the next load, which runs at once when
	/// loadAfterDelete is set.
	/// </summary>
	public void deleteDatabase(bool loadAfterDelete)
	{
		DB.deleteAll();
		log("Database deleted");

		if (loadAfterDelete) load();
	}

	/// <summary>
	/// The engine's message when the app goes to the background: everything is saved.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (paused) save();
	}

	void OnApplicationQuit()
	{
		save();
	}

	void log(string info) {if(isLog) MasterDebug.log("DataCenter: " + info);}
}
