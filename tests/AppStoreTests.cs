/*
 * Drives the in-app store and the leaderboard through the UI: product listing, unpaid and paid
 * purchases, restore, cancel, leaderboard display and a scene with no game service. Billing stays
 * unpaid unless a test calls AppStore.Billing.setPaidForTest(true), and a purchase needs about a
 * second of game time, so each buy click is followed by a wait of one second.
 */
using UnityEngine;
using Xunit;

public class AppStoreTests : GameTest
{
	static InAppPurchaseStore store { get { return InAppPurchasesManager.Instance.currentInAppPurchaseStore; } }

	[Fact]
	public void ThePurchasePanelListsTheStoresProductsAndAnUnpaidPurchaseChangesNothing()
	{
		run("click btnStore");
		string panel = screen();
		// The waiting label is gone once the store has answered, so the products are listed.
		Assert.DoesNotContain("lblWaitingForStore", panel);
		Assert.Contains("lblHeadline: Starter pack", panel);
		Assert.Contains("lblValue: $500,000", panel);
		Assert.Contains("lblCost: $1.99", panel);

		// Billing is not set to paid here, so the purchase ends with no money, no bought flag and
		// ads still on.
		run("click btnBuy#4", "wait 1");
		Assert.False(store.isInAppPurchaseOnProgress);
		Assert.Equal(0, gameData.totalMoney);
		Assert.False(DataCenter.Instance.storeData.getInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK));
		Assert.True(AdvertisementManager.Instance.advertisementData.isAdvertisementActive);
		Assert.DoesNotContain("banner removed", printed());
	}

	[Fact]
	public void APaidPurchasePaysAndKeepsASingleUseItemBought()
	{
		AppStore.Billing.setPaidForTest(true);
		run("click btnStore", "click btnBuy#4", "wait 1");
		Assert.Equal(500000, gameData.totalMoney);
		string panel = screen();
		Assert.Contains("(spriteTick)", panel);
		// Splitting on the button name gives one piece more than its occurrences: three buy
		// buttons remain beside the tick.
		Assert.Equal(3, panel.Split("[btnBuy]").Length - 1);

		// Product 2 can be bought again: two buys add 200,000, 100,000 each.
		run("click btnBuy#2", "wait 1", "click btnBuy#2", "wait 1");
		Assert.Equal(700000, gameData.totalMoney);

		// Both the bought flag and the money are read back from the data folder.
		restart();
		Assert.True(DataCenter.Instance.storeData.getInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK));
		Assert.Equal(700000, gameData.totalMoney);
	}

	[Fact]
	public void RestoreGivesBackOnlyWhatWasPaid()
	{
		// Before anything was paid, restore changes nothing and ends.
		run("click btnStore", "click btnRestore");
		Assert.False(store.isInAppPurchaseRestoreOnProgress);
		Assert.Equal(0, gameData.totalMoney);

		AppStore.Billing.setPaidForTest(true);
		run("click btnBuy#4", "wait 1");
		// Wipes the saved data so the bought flag is gone and restore has something to bring back.
		DataCenter.Instance.deleteDatabase(true);
		Assert.False(DataCenter.Instance.storeData.getInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK));

		run("click btnRestore");
		Assert.True(DataCenter.Instance.storeData.getInAppPurchaseBought(StoreData.InAppPurchase.STARTER_PACK));
		// A second restore still leaves the total at one starter pack's 500,000.
		run("click btnRestore");
		Assert.Equal(500000, gameData.totalMoney);
	}

	[Fact]
	public void CancelEndsAPurchaseInProgress()
	{
		AppStore.Billing.setPaidForTest(true);
		// At 0.9 s the purchase is still open; cancel must end it before it pays.
		run("click btnStore", "click btnBuy#3", "wait 0.9");
		Assert.True(store.isInAppPurchaseOnProgress);

		run("click btnCancel", "wait 1");
		Assert.False(store.isInAppPurchaseOnProgress);
		Assert.Equal(0, gameData.totalMoney);
	}

	[Fact]
	public void TheLeaderboardShowsTheSubmittedScore()
	{
		gameData.totalScore = 1200;
		// Before btnLeaderboard is used, showing does not print the 1200 score.
		run("click btnLeaderboardShow");
		Assert.DoesNotContain("1200", printed());

		run("click btnLeaderboard");
		Assert.Contains("[leaderboard] 1. Player 1200", printed());

		gameData.totalScore = 1500;
		// The shown entry follows the changed total after a trip through Settings and back.
		run("click btnSettings", "click btnBack", "click btnLeaderboardShow");
		Assert.Contains("[leaderboard] 1. Player 1500", printed());
	}

	[Fact]
	public void OnADeviceWithNoLeaderboardServiceTheButtonsDoNothing()
	{
		GameObject device = GameServiceManager.Instance.gameObject;
		// Deactivated before copying, so the copy starts inactive and its start-up waits until its
		// fields are changed below.
		device.SetActive(false);
		GameObject editor = Object.Instantiate(device);
		Object.Destroy(device);
		// The short wait lets the pending Destroy remove the original before the copy wakes.
		run("wait 0.05");
		Application.platform = RuntimePlatform.LinuxPlayer;
		GameServiceManager inEditor = editor.GetComponent<GameServiceManager>();
		inEditor.eligibility.isTest = true;
		inEditor.currentGameService = null;
		editor.SetActive(true);
		// Clears earlier output so the check below covers only the two clicks.
		printed();

		run("click btnLeaderboardShow", "click btnSubmitScore");
		Assert.DoesNotContain("[leaderboard]", printed());
	}
}
