/*
 * Keeps one persistent manager that collects the GameService components under a configured parent,
 * picks the one for the device, and forwards leaderboard calls to it. Awake builds the list and
 * makes the choice. OnEnable subscribes each service's events and the controller's, OnDisable
 * removes them, and Start runs each service's start setup. Each of these steps is skipped when
 * isEligible() is false. Unity calls Awake, OnEnable and Start in that order, so the list exists
 * before the later steps read it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameServiceManager : IndividualManager 
{			
	public GameServiceController gameServiceController;

	/// <summary>
	/// Only its direct children are scanned for GameService components.
	/// </summary>
	public GameObject gameServiceParentObjectUsed;
	
	/// <summary>
	/// Rebuilt by setUpAwake and kept in child order.
	/// </summary>
	public List<GameService> gameServicesList;	
	
	/// <summary>
	/// Stays null when the device is neither iOS nor Android or when no listed service matches;
	/// both public calls check for that.
	/// </summary>
	public GameService currentGameService;
	
	//========================
	//CLASS CONTENT
	//========================
	
	#region Singleton properties
	private static GameServiceManager mInstance = null;
	public static bool isActive { get { return mInstance != null; } }
	/// <summary>
	/// Returns the stored instance, or else the first GameServiceManager found in the scene, or
	/// else a new persistent object with a fresh component; whichever is found is stored, so later
	/// calls skip the search.
	/// </summary>
	public static GameServiceManager Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(GameServiceManager)) as GameServiceManager;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("GameServiceManager");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<GameServiceManager>();
				}
			}
			return mInstance;
		}
	}
	#endregion
	
	//=========================
	//INITIALIZATION
	//=========================
	
	/// <summary>
	/// Controls if proper instances of SINGLETON class are created
	/// </summary>
	/// 
	void Awake()
	{
		// Singleton design structure to create instances properly
		if (mInstance == null)
		{
			mInstance = this;
			GameObject.DontDestroyOnLoad(gameObject);	
		}
		else
		{
			// Destroy takes effect at the end of the frame, so the return keeps this duplicate
			// from the eligibility setup below.
			Destroy(gameObject);
			return;
		}
		
		// Setup
		checkEligibility();
		// Eligibility is checked once here; the hooks and public calls below ask isEligible()
		// again instead of keeping the answer.
		if (isEligible()) { setUpAwake(); }
	}
	
	private void setUpAwake()
	{
		gameServicesList = new List<GameService>();
		
		for(int i=0; i<gameServiceParentObjectUsed.transform.childCount; i++)
		{
			// Children without a GameService are skipped, so a parent with no such child leaves an
			// empty list and no current service.
			if(gameServiceParentObjectUsed.transform.GetChild(i).GetComponent<GameService>() != null)
			{
				GameService tempGameService = gameServiceParentObjectUsed.transform.GetChild(i).GetComponent<GameService>();
				tempGameService.setUpInitialsAwake();
				gameServicesList.Add(tempGameService);
			}
		}
		
		// Select correct component
        if(Device.isDeviceIos())
		{
			// getGameService returns the first match, so if two children carry the same service
			// value only the earlier one is used.
			currentGameService = getGameService(GameServices.Service.APPLE_APP_STORE);
        }
        else if(Device.isDeviceAndroid())
		{
            currentGameService = getGameService(GameServices.Service.GOOGLE_PLAY);
        }
	}
	
	//=========================
	//UPDATE
	//=========================
	private void OnEnable()
	{
		// Also runs on each re-enable, subscribing again what OnDisable removed.
		if(isEligible())
		{
			setUpOnEnable();
		}
	}
	
	private void OnDisable()
	{
		if(isEligible())
		{
			setUpOnDisable();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		if(isEligible())
		{
			setUpStart();
		}
	}
	
	private void setUpOnEnable()
	{
		for(int i=0; i<gameServicesList.Count; i++)
		{
			// Each service is subscribed and then given its after-enable setup before the next
			// one, and the controller subscribes after all of them.
			gameServicesList[i].subscribeEvents();
			gameServicesList[i].setUpAfterOnEnable();
		}
		gameServiceController.subscribeEvents();
	}
	
	private void setUpOnDisable()
	{
		for(int i=0; i<gameServicesList.Count; i++)
		{
			gameServicesList[i].unSubscribeEvents();	
		}
		gameServiceController.unSubscribeEvents();
	}
	
	private void setUpStart()
	{
		for(int i=0; i<gameServicesList.Count; i++)
		{
			gameServicesList[i].setUpInitialsStart();
		}
	}
	
	//=========================
	//FUNCTIONS
	//=========================
	public void showLeaderboards(bool submitScores)
	{	
		// No service matched the device when currentGameService is null, so nothing is shown.
		if(isEligible() && currentGameService != null)
		{
			currentGameService.showLeaderboards(submitScores);
		}
	}
	
	public void submitLeaderboards()
	{
		if(isEligible() && currentGameService != null)
		{
			currentGameService.submitLeaderboards();
		}
	}
	
	/// <summary>
	/// Linear search by service value that returns null and logs when no child under the parent
	/// carries it.
	/// </summary>
	public GameService getGameService(GameServices.Service service)
	{
		GameService temp = null;
		
		for(int i=0; i<gameServicesList.Count; i++)
		{
			if(gameServicesList[i].service == service)
			{
				temp = gameServicesList[i];
				break;
			}
		}
		if(temp == null)
		{
			log("NULL game service: " + service.ToString() + ". Please add it to USED list");
		}
		
		return temp;
	}
	
	#region Utilities
	private void log(string info) 
	{
		if(isLog) MasterDebug.log("GameServiceManager: " + info, true);
	}
	#endregion
}
