/*
 * Draws one social reward row: setValues stores the item, shows its icon, description and reward,
 * then shows either a tick with "Collected" or the Go button.
 */
using UnityEngine;

public class UI_SocialItem_Template : MonoBehaviour 
{
	public SocialItem dataObject;
	public UIButton btnGo;
	public UILabel lblDescription;
	public UILabel lblRewardMoney;
	public UISprite spriteTick;
	public UISprite spriteIcon;
	
	public void setValues(SocialItem socialItem)
	{
		dataObject = socialItem;
		// Hides both first, so a redrawn row never shows the tick and the button together.
		reset();
	
		spriteIcon.spriteName = socialItem.spriteName;
		lblDescription.text = socialItem.describtion;
		lblRewardMoney.text = StringFormatter.getMoneyAsDollars(socialItem.rewardMoney);
		
		if(socialItem.isClicked)
		{
			NGUITools.SetActive(spriteTick.gameObject, true);
			lblRewardMoney.text = "Collected";
		}
		else
		{
			NGUITools.SetActive(btnGo.gameObject, true);
		}
	}
	
	public void reset()
	{
		NGUITools.SetActive(btnGo.gameObject, false);
		NGUITools.SetActive(spriteTick.gameObject, false);
	}
}
