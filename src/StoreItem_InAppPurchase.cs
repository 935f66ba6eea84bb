using UnityEngine;

/// <summary>
/// An item bought through the device's store; it pays valueInt in game money.
/// </summary>
public class StoreItem_InAppPurchase : MonoBehaviour {

	public StoreData.InAppPurchase type;
	public string headline;
	public string itemCostString;
	public int valueInt;
	public ItemUse.Use use = ItemUse.Use.MULTI_USE;
	public bool isShowInGridUI = true;

	public bool isBought { get { return DataCenter.Instance.storeData.getInAppPurchaseBought(type); } }

	public void startBuySequence()
	{
		InAppPurchasesManager.Instance.buyInAppPurchaseItem(type);
	}
}
