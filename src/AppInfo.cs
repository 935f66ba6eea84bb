using UnityEngine;

/// <summary>
/// Singleton with the app's identity, the store it is built for, its state, and its social
/// addresses.
/// </summary>
public class AppInfo : MonoBehaviour {

	public Stores.Store store = Stores.Store.APP_STORE;
	public AppStates.State state = AppStates.State.DEVELOPMENT;

	public string NAME;
	public string COMPANY;
	public string UNITY_PACKAGE;
	public string PACKAGE;
	public string VERSION;

	public static string appleID = "000000000";

	public string URL_FACEBOOK;
	public string URL_TWITTER;
	public string URL_YOUTUBE;

	#region Singleton properties
	private static AppInfo mInstance = null;
	public static AppInfo Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(AppInfo)) as AppInfo;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("AppInfo");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<AppInfo>();
				}
			}
			return mInstance;
		}
	}
	#endregion

	void Awake()
	{
		if (mInstance == null)
		{
			mInstance = this;
			GameObject.DontDestroyOnLoad(gameObject);	
		}
		else if (mInstance != this)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// RATE opens the game's page in the store of this build; the others open their own address.
	/// </summary>
	public void openSocialUrl(SocialData.SocialItems social)
	{
		string url = string.Empty;

		switch (social)
		{
		case SocialData.SocialItems.RATE:
			if (store == Stores.Store.APP_STORE) url = "https://itunes.apple.com/app/id" + appleID;
			else if (store == Stores.Store.AMAZON_APPS) url = "amzn://apps/android?p=" + PACKAGE;
			else url = "market://details?id=" + PACKAGE;
			break;
		case SocialData.SocialItems.FACEBOOK:
			url = URL_FACEBOOK;
			break;
		case SocialData.SocialItems.TWITTER:
			url = URL_TWITTER;
			break;
		case SocialData.SocialItems.YOUTUBE:
			url = URL_YOUTUBE;
			break;
		}

		Application.OpenURL(url);
	}
}
