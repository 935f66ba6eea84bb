using UnityEngine;

/// <summary>
/// A store item bought with the game's money; each one bought raises the crash allowance by one.
/// </summary>
public class StoreItem_Classic : MonoBehaviour {

	public string headline;
	public string decription;
	public string value;
	public int itemCost = Prices.PRICE_CRASH_ALLOWANCE;
	public ItemUse.Use use = ItemUse.Use.MULTI_USE;
	public bool isBought;
	public bool isShowInGridUI = true;

	public delegate void BuySequenceEventHandler();
	public static event BuySequenceEventHandler onBuySequenceCompleted;

	public void startBuySequence()
	{
		if (use == ItemUse.Use.SINGLE_USE && isBought) return;

		if (Management.Instance.game.purchaseManager.purchase(itemCost))
		{
			DataCenter.Instance.playerData.playerCrashAllowance++;
			DataCenter.Instance.playerData.save();

			if (use == ItemUse.Use.SINGLE_USE) isBought = true;
		}

		if (onBuySequenceCompleted != null) onBuySequenceCompleted();
	}
}
