/*
 * Ties an NGUI popup list to one setting. Awake takes the UIPopupList from this GameObject and
 * subscribes to its change event. Each change passes the list's selected string to the matching
 * SettingsData setter, and other settings are ignored.
 */
using UnityEngine;

public class BtnSettingsPopUp : MonoBehaviour {

	// references///////////////////////
	
	public UIPopupList uiPopUpList;

	// stuff ///////////////////////
	
	public SettingsData.Settings setting;
	
	// mono methods ////////////////////////////////////////////////////
	
	private void Awake ()
	{
		// This overwrites any list assigned in the Inspector, so the popup must be on the same
		// GameObject as this component.
		uiPopUpList = this.gameObject.GetComponent<UIPopupList>();
		EventDelegate.Add (uiPopUpList.onChange, onPopUpListChange);
	}

	// methods ////////////////////////////////////////////////////
	
	public void onPopUpListChange () {

		switch(setting){
		case SettingsData.Settings.VEHICLE_CONTROL:
			DataCenter.Instance.settingData.setVehicleControlFromUI (uiPopUpList.value, false);
			break;
		case SettingsData.Settings.HAND_MAIND:
			DataCenter.Instance.settingData.setHandMainFromUI (uiPopUpList.value, false);
			break;
		case SettingsData.Settings.WORLD_DRAW_DISTANCE:
			DataCenter.Instance.settingData.setWorldDrawDistanceFromUI (uiPopUpList.value, false);
			break;
		default:
			break;
		}
	}

}
