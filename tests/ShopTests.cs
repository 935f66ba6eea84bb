/*
 * Exercises spending money in the garage, the crash-allowance store, rewards and social items, and
 * checks what survives restart(). Two cases destroy a menu object and check that its manager still
 * works without the gone panel.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void BuyACarInTheGarageAndDriveIt()
	{
		// Inside the garage, clicks on btnGarage act on the shown car: with no money the second
		// car stays locked and a notice says why.
		run("click btnGarage", "click btnNextCar", "click btnGarage");
		Assert.Contains("lblHeadline: Not enough money", screen());
		Assert.True(DataCenter.Instance.carData.getCarLockCondition(CarData.Cars.CAR_002));

		// The second car costs 100,000: 150,000 becomes 50,000, and a further click uses it.
		gameData.totalMoney = 150000;
		run("click btnGarage");
		Assert.Equal(50000, gameData.totalMoney);
		string owned = screen();
		Assert.Contains("lblCarCost: Owned", owned);
		Assert.Contains("lblBtnBuyCar: Use Car", owned);

		run("click btnGarage");
		Assert.Contains("lblUsingCar: In use", screen());
		// Both the car in use and its unlock are read back after the restart.
		restart();
		Assert.Equal(CarData.Cars.CAR_002, DataCenter.Instance.playerData.playerCar);
		Assert.False(DataCenter.Instance.carData.getCarLockCondition(CarData.Cars.CAR_002));

		run("click btnContinue");
		Assert.Equal(CarData.Cars.CAR_002, Management.Instance.game.vehicleManagerAdapter.selectedVehicle.carID);
	}

	[Fact]
	public void BrowsingWrapsAroundAndALockedCarCannotBeUsed()
	{
		// Previous from the first car wraps to the last, CAR_003 at 250,000; next from there wraps
		// back to CAR_001.
		run("click btnGarage", "click btnPreviousCar");
		Assert.Equal(CarData.Cars.CAR_003, Management.Instance.game.garageManager.carSelected.carID);
		Assert.Contains("lblCarCost: $250,000", screen());
		run("click btnNextCar");
		Assert.Equal(CarData.Cars.CAR_001, Management.Instance.game.garageManager.carSelected.carID);

		// Back on the locked CAR_003, using it leaves CAR_001 in use.
		run("click btnPreviousCar");
		Management.Instance.game.garageManager.useCar();
		Assert.Equal(CarData.Cars.CAR_001, DataCenter.Instance.playerData.playerCar);

		// A panel gone with its scene is no longer called.
		Object.Destroy(Player.find("CarData"));
		// The wait lets the Destroy take effect; the click still moves from CAR_003 to CAR_001
		// without the gone panel.
		run("wait 0.05", "click btnNextCar");
		Assert.Equal(CarData.Cars.CAR_001, Management.Instance.game.garageManager.carSelected.carID);
	}

	[Fact]
	public void AStoreItemPaysAndRaisesTheCrashAllowanceEachTime()
	{
		// Each buy costs 250 and adds one crash: 500 pays for two, taking the allowance from 3 to
		// 5.
		gameData.totalMoney = 500;
		run("click btnStore", "click btnBuy");
		Assert.Equal(250, gameData.totalMoney);
		Assert.Equal(4, DataCenter.Instance.playerData.playerCrashAllowance);
		Assert.Contains("lblTotalMoney: $250", screen());

		run("click btnBuy");
		Assert.Equal(0, gameData.totalMoney);
		Assert.Equal(5, DataCenter.Instance.playerData.playerCrashAllowance);

		run("click btnBack", "click btnContinue");
		// The raised allowance is used in play.
		Assert.Contains("lblCrash: 0/5", screen());

		// With the store menu destroyed, buying through the manager still raises the allowance.
		Object.Destroy(UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.STORE).gameObject);
		gameData.totalMoney = 250;
		run("wait 0.05");
		Management.Instance.game.storeManager.storeItemClassicList[0].startBuySequence();
		Assert.Equal(6, DataCenter.Instance.playerData.playerCrashAllowance);
	}

	[Fact]
	public void AReachedRewardIsPaidOnceAndAMultiRewardMovesOn()
	{
		run("click btnRewards");
		Assert.Contains("lblEarnMoney: $5,000", screen());
		gameData.totalScore = 100;
		// Score 100 reaches the first reward, and it is paid by the time the game ends at home.
		run("click btnBack", "click btnContinue", "click btnPause", "click btnHome");
		Assert.Equal(5000, gameData.totalMoney);

		run("click btnHome", "click btnRewards");
		UI_Menu_Rewards menu = (UI_Menu_Rewards)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.REWARDS);
		// The first reward is marked earned, the second not yet.
		Assert.True(menu.uiRewardsList[0].isEarned);
		Assert.False(menu.uiRewardsList[1].isEarned);

		Reward multi = Management.Instance.game.rewardManager.rewardsList[1];
		// 45,000 passes two targets of the multi-step reward, paying 2 x 2,000, and moves its
		// target to 60,000: progress 45,000 / 60,000 = 0.75.
		gameData.totalScore = 45000;
		Management.Instance.game.rewardManager.checkRewards();
		Assert.Equal(5000 + 2 * 2000, gameData.totalMoney);
		Assert.Equal(60000, multi.currentScoreTarget);
		Assert.Equal(0.75f, multi.getProgressBarValue());

		restart();
		// Checking again after the restart pays nothing more: the total stays 9,000.
		Management.Instance.game.rewardManager.checkRewards();
		Assert.Equal(9000, gameData.totalMoney);
	}

	[Fact]
	public void ASocialItemOpensItsAddressAndPaysOnce()
	{
		// The second Go button opens the social page and pays 500; its row then shows Collected.
		run("click btnRewards", "click btnGo#2");
		Assert.Contains("[url] https://facebook.example.com/carparking", printed());
		Assert.Equal(500, gameData.totalMoney);
		string rows = screen();
		Assert.Contains("lblRewardMoney: Collected", rows);

		// The home button for the same page opens it again but pays nothing.
		run("click btnBack", "click btnFacebook");
		Assert.Contains("[url] https://facebook.example.com/carparking", printed());
		Assert.Equal(500, gameData.totalMoney);

		// Rating twice pays 1,000 only once: 500 becomes 1,500.
		run("click btnRate", "click btnRate");
		Assert.Contains("[url] https://itunes.apple.com/app/id", printed());
		Assert.Equal(1500, gameData.totalMoney);
	}
}
