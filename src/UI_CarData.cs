/*
 * Fills a garage panel with one car's cost and its motor, brake and steer bars, and switches the
 * panel between buy, use and in-use states. The panel redraws each time GarageManager.onSetCar
 * fires with a car. The preview flag that comes with that event is not read here.
 */
using UnityEngine;

public class UI_CarData : UI_Part {

	public UILabel			lblCarCost;
	public UIProgressBar 	progressBarCarMotor;
	public UIProgressBar 	progressBarCarBrake;
	public UIProgressBar 	progressBarCarSteer;
	public UISprite 		spriteLocked;
	public UILabel			lblUsingCar;
	public BtnGarage		btnGarage;
	public UILabel			lblBtnBuyCar;

	public UI_CarData()
	{
	}

	void Awake()
	{
		// Subscribed in Awake and removed in OnDestroy, so a destroyed panel is not called.
		GarageManager.onSetCar += setValues;
	}

	void OnDestroy()
	{
		GarageManager.onSetCar -= setValues;
	}

	public void setValues(Car car, bool preview)
	{
		lblCarCost.text 		= StringFormatter.getMoneyAsDollars(car.carCost);
		progressBarCarMotor.value 	= car.getMotorProgressBar();
		progressBarCarBrake.value 	= car.getBrakeProgressBar();
		progressBarCarSteer.value 	= car.getSteerProgressBar();

		// An unlocked car shows "Owned" in place of the cost set above and a "Use Car" button. If
		// it is already the player's car, the button is hidden and the in-use label is shown
		// instead.
		if(!car.isCarLocked)
		{
			NGUITools.SetActive(btnGarage.gameObject,true);
			NGUITools.SetActive(spriteLocked.gameObject,false);
			NGUITools.SetActive(lblUsingCar.gameObject,false);

			lblCarCost.text		= "Owned";
			lblBtnBuyCar.text 	= "Use Car";

			btnGarage.actionType 			= BtnGarage.ActionType.SELECT_CAR;
			if(car.carID == DataCenter.Instance.playerData.playerCar )
			{
				NGUITools.SetActive(btnGarage.gameObject,false);
				NGUITools.SetActive(lblUsingCar.gameObject,true);
			}
		}
		else
		{
			// A locked car keeps the formatted cost and shows the lock sprite with a "Buy" action.
			NGUITools.SetActive(btnGarage.gameObject,true);
			NGUITools.SetActive(spriteLocked.gameObject,true);
			NGUITools.SetActive(lblUsingCar.gameObject,false);

			lblBtnBuyCar.text 	= "Buy";
			btnGarage.actionType = BtnGarage.ActionType.BUY_CAR;
		}
	}
}
