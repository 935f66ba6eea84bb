/*
 * Settings menu that fills the vehicle-control popup from the setting data's options once at
 * setup. It shows the stored choice again each time the menu opens.
 */
using UnityEngine;

public class UI_Menu_Settings : UI_Menu 
{
	public UIPopupList popUpVehicleControl;

	public UI_Menu_Settings()
	{
	}

	public override void setUpInitials ()
	{
		setUpCheckBoxes();
		setUpPopUpLists();
	}

	private void setUpCheckBoxes()
	{
	}

	private void setUpPopUpLists()
	{
		// The items are cleared first, so a repeated setup does not list the options twice.
		popUpVehicleControl.items.Clear();
		foreach(string str in DataCenter.Instance.settingData.getVehicleControlOptions())
			popUpVehicleControl.items.Add(str);

		setPopUpListValues();
	}

	protected override void menuOpened ()
	{
		setPopUpListValues();
	}

	private void setPopUpListValues()
	{
		popUpVehicleControl.value 		= DataCenter.Instance.settingData.vehicleControl.ToString();
	}
}
