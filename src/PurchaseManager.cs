using UnityEngine;

/// <summary>
/// Pays for things from the player's total money.
/// </summary>
public class PurchaseManager : Manager {

	/// <summary>
	/// Pays the cost and saves, or tells the player that the money is not enough and returns false.
	/// </summary>
	public bool purchase(int cost)
	{
		GameDataObject gameData = DataCenter.Instance.gameData;

		if (gameData.totalMoney < cost)
		{
			UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("Not enough money", "You need " + StringFormatter.getMoneyAsDollars(cost - gameData.totalMoney) + " more", 0.5f, 3);
			return false;
		}

		gameData.totalMoney -= cost;
		gameData.save();
		return true;
	}

	/// <summary>
	/// A locked car is paid, unlocked and saved, and the garage shows it again.
	/// </summary>
	public void purchaseCar(CarData.Cars carID)
	{
		Car car = Management.Instance.game.garageManager.getCar(carID);

		if (car != null && car.isCarLocked && purchase(car.carCost))
		{
			DataCenter.Instance.carData.setCarLockCondition(carID, false, true);
			Management.Instance.game.garageManager.setCar(car, true);
		}
	}
}
