using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The cars under it: which one the garage shows, browsing, and choosing the player's car.
/// </summary>
public class GarageManager : Manager {

	public List<Car> carList;

	public Car carSelected;

	public delegate void SetCarEventHandler(Car car, bool preview);
	public static event SetCarEventHandler onSetCar;

	private void Awake()
	{
		carList = new List<Car>(GetComponentsInChildren<Car>(true));
	}

	private void OnEnable()
	{
		UI_Menu.onUIMenuOpened += handleonUIMenuOpened;
	}

	private void OnDisable()
	{
		UI_Menu.onUIMenuOpened -= handleonUIMenuOpened;
	}

	public override void setUpInitials()
	{
		carSelected = getCar(DataCenter.Instance.playerData.playerCar);
	}

	/// <summary>
	/// Opening the garage shows the player's car.
	/// </summary>
	public void handleonUIMenuOpened(UI_Menus.Menu uiMenuType)
	{
		if (uiMenuType == UI_Menus.Menu.GARAGE) setCar(getCar(DataCenter.Instance.playerData.playerCar), true);
	}

	public Car getCar(CarData.Cars carID)
	{
		for (int i = 0; i < carList.Count; i++)
		{
			if (carList[i].carID == carID) return carList[i];
		}
		return null;
	}

	public void showNextCar()
	{
		setCar(carList[(carList.IndexOf(carSelected) + 1) % carList.Count], true);
	}

	public void showPreviousCar()
	{
		setCar(carList[(carList.IndexOf(carSelected) - 1 + carList.Count) % carList.Count], true);
	}

	/// <summary>
	/// The shown car becomes the player's car, if it is owned.
	/// </summary>
	public void useCar()
	{
		if (carSelected.isCarLocked) return;

		DataCenter.Instance.playerData.playerCar = carSelected.carID;
		DataCenter.Instance.playerData.save();
		setCar(carSelected, false);
	}

	public void setCar(Car car, bool preview)
	{
		carSelected = car;
		if (onSetCar != null) onSetCar(car, preview);
	}
}
