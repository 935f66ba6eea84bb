/*
 * Developer test button: the TestType chosen in the Inspector picks one debug action per click.
 * The actions load, save or delete the data store, add money, show a sample notification, or
 * switch logs on or off. The test methods are public, so they can also be called directly.
 */
using UnityEngine;

public class BtnDevelopment : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////

	public BtnMenu btnTest;
	
	// stuff /////////////////////////////////////////////////////////////
	
	public TestType testType;
	
	public enum TestType{
		
		DATABASE_LOAD,
		DATABASE_SAVE,
		DATABASE_DELETE,
		DATABASE_DELETE_LOAD,
		ADD_1_000_000,
		NOTIFICATION,
		ENABLE_LOGS,
		DISABLE_LOGS
	}
	
	// mono methods ////////////////////////////////////////////////////

	
	private void OnClick(){
		
		switch (testType){
			
			case TestType.DATABASE_LOAD:
				testDatabaseLoad();
				break;
			case TestType.DATABASE_SAVE:
				testDatabaseSave();
				break;
			case TestType.DATABASE_DELETE:
				testDatabaseDelete();
				break;
			case TestType.DATABASE_DELETE_LOAD:
				testDatabaseDeleteLoad();
				break;
			case TestType.ADD_1_000_000:
				testAdd1000000();
				break;
			case TestType.NOTIFICATION:
				testNotification();
				break;
			case TestType.ENABLE_LOGS:
				testEnableLogs();
				break;
			case TestType.DISABLE_LOGS:
				testDisableLogs();
				break;
			default:
				break;
		}

		
	}
	
	// methods ////////////////////////////////////////////////////
	
	public void testDatabaseLoad(){
		
		DataCenter.Instance.load();
	}
	
	public void testDatabaseSave(){
		
		DataCenter.Instance.save();
	}
	
	public void testDatabaseDelete(){
		
		// This is the same call as testDatabaseDeleteLoad but with false, and that flag is the
		// only difference between the two test types.
		DataCenter.Instance.deleteDatabase(false);
	}
	
	public void testDatabaseDeleteLoad(){
		
		DataCenter.Instance.deleteDatabase(true);
	}
	
	public void testAdd1000000(){
		
		// This changes only the in-memory total and triggers no save; DATABASE_SAVE is the
		// separate test that calls save.
		DataCenter.Instance.gameData.totalMoney += 1000000;
	}
	
	public void testNotification(){
		
		// The two float arguments, 1f and 3f, match the fade and stay times given in the message
		// text.
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral ("Hello, I am notification", "I should fade in/out in 1 sec, stay 3 sec.", 1f, 3f);
		
	}
	
	public void testEnableLogs(){
		
		// Both flags are switched on together here and switched off together in testDisableLogs.
		MasterDebug.setLogs(true, true);
	}
	
	public void testDisableLogs(){
		
		MasterDebug.setLogs(false, false);
	}

}
