using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Singleton that holds the game and gameplay management parts and initialises and resets them
/// together.
/// </summary>
public class Management : Manager {

	public ManagementGamePlay gamePlay;
	public ManagementGame game;
	
	public List<ManagementBase> managementList;  
	
	//========================
	//CLASS CONTENT
	//========================		

	private void addManagementBases()
	{
		managementList.Add(gamePlay);
		managementList.Add(game);
	}
	
	#region Singleton properties
	/// <summary>
	/// Finds an existing instance in the scene first; only when none exists does it create a
	/// persistent object to hold one.
	/// </summary>
	private static Management mInstance = null;
	public static bool isActive { get { return mInstance != null; } }
	public static Management Instance 
	{
		get 
		{			
			if (mInstance == null) 
			{
				mInstance = FindObjectOfType(typeof(Management)) as Management;
				if (mInstance == null) 
				{
					GameObject go = new GameObject("Management");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<Management>();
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
			// The return below makes sure a duplicate skips the rest of Awake before it is
			// destroyed.
			Destroy(gameObject);
			
			// Make sure that the object get destroyed before start to run
			// return to make sure that anything is skipped
			return;
		}
	}

	public void setUp()
	{		
		setUpManagers();
	}
	
	private void setUpManagers()
	{
		// The list is rebuilt on each setup, so calling setUp again does not add the parts twice.
		managementList = new List<ManagementBase>();
		
		addManagementBases();
		// Every part gets its initial setup before any part is reset.
		setUpManagerInitials();
		resetAllManagers();
	}
	
	private void setUpManagerInitials()
	{
		for(int i=0; i<managementList.Count; i++)
		{
			managementList[i].setUpInitials();
		}
	}
	
	//=========================
	//MANAGEMENT
	//=========================
	
	public void resetAllManagers()
	{
		for(int i=0; i<managementList.Count; i++)
		{
			managementList[i].resetManagers();
		}
	}
	
	//=========================
	//UTILITIES
	//=========================
	void log(string info) {if(isLog) MasterDebug.log("Management: " + info);}
}
