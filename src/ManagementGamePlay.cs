using UnityEngine;

/// <summary>
/// The managers of one played level: park spot, countdown and vehicle input.
/// </summary>
public class ManagementGamePlay : ManagementBase {

	// references ////////////////////////////////////////////////////////

	public ParkManager parkManager;
	public TimeManager timeManager;
	public VehicleInput vehicleInput;

	public override void setUpInitials()
	{
		setUpInitials(parkManager, timeManager, vehicleInput);
	}

	public override void resetManagers()
	{
		resetManagers(parkManager, timeManager, vehicleInput);
	}
}
