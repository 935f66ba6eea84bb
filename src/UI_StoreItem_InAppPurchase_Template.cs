/*
 * Fills one in-app store row from a StoreItem_InAppPurchase. It keeps a reference to the item and
 * writes its headline, cost string and value formatted as dollars. It then sets the buy button and
 * the tick according to the item's use type and bought state.
 */
using UnityEngine;

public class UI_StoreItem_InAppPurchase_Template : MonoBehaviour {

	// stuff ////////////////////////////////////////////////////////

	public StoreItem_InAppPurchase businessObject;
	
	// references ///////////////////////////////////////////////////

    public UILabel lblHeadline;

    public UILabel lblValue;

    public UILabel lblCost;

	public UIButton btnBuy;

	public UISprite spriteTick; 
	 
	public bool isBought;
	
	// methods /////////////////////////////////////////////////
	
	public void setValues (StoreItem_InAppPurchase siiap){
		
		// Both start hidden, so an item whose use is neither SINGLE_USE nor MULTI_USE shows
		// neither.
		NGUITools.SetActive(btnBuy.gameObject, false);
		NGUITools.SetActive(spriteTick.gameObject, false);
		
		if (siiap.use == ItemUse.Use.SINGLE_USE){
			//was it bought already
			if (siiap.isBought){
				NGUITools.SetActive(btnBuy.gameObject, false);
				NGUITools.SetActive(spriteTick.gameObject, true);
			}else{
				NGUITools.SetActive(btnBuy.gameObject, true);
				NGUITools.SetActive(spriteTick.gameObject, false);
			}
		}
		
		//buttons and text
		if (siiap.use == ItemUse.Use.MULTI_USE){
			
			NGUITools.SetActive(btnBuy.gameObject, true);
			NGUITools.SetActive(spriteTick.gameObject, false);
		}
		
		//set link to the object
		this.businessObject = siiap;
		lblHeadline.text = siiap.headline;
		lblCost.text  = siiap.itemCostString;
		lblValue.text = StringFormatter.getMoneyAsDollars(siiap.valueInt);
        
		
	}
}
