/*
 * One reward row that switches between an earned view and a progress view and fills its headline,
 * description, value and payout labels.
 */
using UnityEngine;

public class UI_Reward_Template : MonoBehaviour 
{
	public Reward 		dataObject;
	public GameObject	earned;
	public GameObject	progress;
	public UILabel 		lblHeadline;
	public UILabel 		lblDescription;
	public UILabel 		lblValueDescription;
	public UILabel		lblEarnMoney;
	public UISprite		spriteTick;
	public UIProgressBar uiProgressBar;
	public bool			isEarned;

	public UI_Reward_Template()
	{
	}

	public void setDefault()
	{
		setEarned(false);
	}

	public void setEarned(bool isEarned)
	{
		this.isEarned = isEarned;
		
		earned.gameObject.SetActive(isEarned);
		progress.gameObject.SetActive(!isEarned);
	}
	
	public void setLabels(string headline,string description, string valueDescription,int earnMoney, string earnString)
	{
		lblHeadline.text 		= headline;
		lblDescription.text 	= description;
		lblValueDescription.text= string.Empty;
		// A positive money reward is shown in dollars. Zero or less falls back to the reward's
		// text, so 0 shows earnString.
		if(earnMoney > 0)
		{
			lblEarnMoney.text 		= StringFormatter.getMoneyAsDollars(earnMoney);
		} else
		{
			lblEarnMoney.text		= earnString;
		}

		// The value label stays blank when the value is empty or "0".
		if(!valueDescription.Equals(string.Empty) && !valueDescription.Equals("0"))
		{
			lblValueDescription.text = valueDescription;
		}

	}

	public void setProgressBarValue(float progressBarValue)
	{
		// Rows without a progress bar skip this step.
		if(uiProgressBar != null)
		{
			uiProgressBar.value = progressBarValue;
		}
	}
}
