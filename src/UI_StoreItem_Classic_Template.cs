/*
 * One store row that shows an item's texts and cost and swaps the buy button for a tick once the
 * item is bought.
 */
using UnityEngine;

public class UI_StoreItem_Classic_Template : MonoBehaviour {

	public StoreItem_Classic businessObject;
	public UILabel 	lblHeadline;
	public UILabel 	lblDescription;
	public UILabel	lblValue;
	public UILabel 	lblCost;
	public UIButton btnBuy;
	public UISprite	spriteTick;
	public bool		isBought;

	public UI_StoreItem_Classic_Template()
	{
	}
	
	public void setDefault()
	{
		setBought(false);
	}
	
	public void setBought(bool isBought)
	{
		this.isBought = isBought;
		
		NGUITools.SetActive(btnBuy.gameObject,!isBought);
		NGUITools.SetActive(spriteTick.gameObject,isBought);
	}
	
	public void setLabels(string headline,string description, string value, int cost)
	{
		lblHeadline.text 		= headline;
		lblDescription.text 	= description;
		lblCost.text 			= StringFormatter.getMoneyAsDollars(cost);
		lblValue.text 			= string.Empty;

		// An empty or "0" value leaves the value label blank.
		if(!value.Equals(string.Empty) && !value.Equals("0"))
		{
			lblValue.text = value;
		}

		// This reads isBought, so setBought must run before setLabels for the cost to hide on
		// bought items.
		NGUITools.SetActive(lblCost.gameObject,!isBought);
	}
}
