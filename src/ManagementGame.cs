/*
 * setUpInitials and resetManagers both hand these managers, in the same order, to the base loops,
 * so gameStartManager is always set up and reset last.
 */
using UnityEngine;

/// <summary>
/// The game's managers: levels, garage, money, store, rewards, social, vehicles and the game start.
/// </summary>
public class ManagementGame : ManagementBase {

	// references ////////////////////////////////////////////////////////

	public GameStartManager gameStartManager;
	public LevelManager levelManager;
	public GarageManager garageManager;
	public PurchaseManager purchaseManager;
	public StoreManager storeManager;
	public RewardManager rewardManager;
	public SocialManager socialManager;
	public VehicleManagerAdapter vehicleManagerAdapter;

	public override void setUpInitials()
	{
		// A manager left unassigned in the Inspector makes this loop throw and skips the managers
		// after it.
		setUpInitials(levelManager, garageManager, purchaseManager, storeManager, rewardManager, socialManager, vehicleManagerAdapter, gameStartManager);
	}

	public override void resetManagers()
	{
		resetManagers(levelManager, garageManager, purchaseManager, storeManager, rewardManager, socialManager, vehicleManagerAdapter, gameStartManager);
	}
}
