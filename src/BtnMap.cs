/*
 * Map-screen button: depending on actionType it opens the levels menu, or moves the levels-map
 * menu to the next or previous map. NONE does nothing.
 */
using UnityEngine;

public class BtnMap : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////

	// stuff /////////////////////////////////////////////////////////////
	
	public Action actionType;

	public enum Action
	{
		NONE,
		OPEN_LEVELS,
        SHOW_NEXT,
        SHOW_PREVIOUS
	}
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){
		
		switch (actionType){
			
		case Action.OPEN_LEVELS:
			doPlay();
			break;
        case Action.SHOW_NEXT:
            doShowNext();
			break;
        case Action.SHOW_PREVIOUS:
            doShowPrevious();
			break;
		default:
			break;
		}
	}
	
	// methods ////////////////////////////////////////////////////
	
	private void doPlay(){

		UI_MainManager.Instance.setMenu (UI_Menus.Menu.LEVELS);
	}

    /// <summary>
    /// Gets the LEVELS_MAP menu from the menu manager and casts it to UI_Menu_Levels_Map; the
    /// explicit cast throws if the registered menu is of another type.
    /// </summary>
    private void doShowNext()
    {
        ((UI_Menu_Levels_Map)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS_MAP)).showNextMap();
    }

    private void doShowPrevious()
    {
        ((UI_Menu_Levels_Map)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS_MAP)).showPreviousMap();
    }

}
