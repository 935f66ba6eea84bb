using UnityEngine;

/// <summary>
/// Joins the game to the vehicles: the player's car that is driven, and the vehicle manager.
/// </summary>
public class VehicleManagerAdapter : Manager {

	public Car selectedVehicle;

	public VehicleManager vehicleManager;

	public override void setUpInitials()
	{
		selectedVehicle = Management.Instance.game.garageManager.getCar(DataCenter.Instance.playerData.playerCar);
	}

	/// <summary>
	/// The player's car, standing still at the level's start.
	/// </summary>
	public void setUpVehicle(Level level)
	{
		setUpInitials();
		selectedVehicle.placeAt(level.transform);
	}
}
