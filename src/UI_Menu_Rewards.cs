/*
 * Rewards menu that builds one row per reward flagged for the grid. Multi-use rewards go in one
 * grid and single-use rewards in another. Each row keeps its Reward in dataObject, so
 * refreshRewards can redraw every row from current data. That happens when the menu opens, or when
 * RewardManager.onRewardsChecked fires while the menu is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Menu_Rewards : UI_Menu 
{
	public GameObject 				rewardsParentGridMultiEarn;
	public GameObject 				rewardsParentGridSingleEarn;
	public GameObject 				rewardTemplateSingle;
	public 	GameObject				rewardTemplateMulti;
	public List<UI_Reward_Template> uiRewardsList;
	public UILabel					lblTotalMoney;

	public UI_Menu_Rewards()
	{
	}

	/// <summary>
	/// Subscribing in OnEnable and removing in OnDisable limits refreshes to the time the menu
	/// object is active.
	/// </summary>
	void OnEnable()
	{
		RewardManager.onRewardsChecked += refreshRewards;
	}
	
	void OnDisable()
	{
		RewardManager.onRewardsChecked -= refreshRewards;
	}

	protected override void menuOpened ()
	{
		refreshRewards();
	}

	public override void setUpInitials ()
	{
		setUpRewards();
		hideTemplates();
	}

	public override void updateUI ()
	{
		lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
	}

	private void setUpRewards()
	{
		uiRewardsList = new List<UI_Reward_Template>();
		
		for(int i = 0; i < Management.Instance.game.rewardManager.rewardsList.Count; i++)
		{
			Reward reward = Management.Instance.game.rewardManager.rewardsList[i];
			if(reward.isShowInGridUI)
			{
				GameObject rewardObj = null;
				// A use value other than multi or single leaves rewardObj null, so no row is made
				// for that reward.
				if(reward.use == ItemUse.Use.MULTI_USE)
				{
					rewardObj 					= NGUITools.AddChild(rewardsParentGridMultiEarn,rewardTemplateMulti);
				} else if (reward.use == ItemUse.Use.SINGLE_USE)
				{
					rewardObj 					= NGUITools.AddChild(rewardsParentGridSingleEarn,rewardTemplateSingle);
				}
				
				if(rewardObj != null)
				{
					UI_Reward_Template uiReward = rewardObj.GetComponent<UI_Reward_Template>();
					
					setRewardValues(uiReward,reward);
					uiRewardsList.Add(uiReward);
				}
			} else
			{
				log("Developer deciced not to show this reward in UI: " + reward.reward.ToString());
			}
		}
	}
	
	public void setRewardValues(UI_Reward_Template uir, Reward reward)
	{
		uir.dataObject = reward;
		// setDefault clears the earned state, then setEarned applies the reward's real one.
		uir.setDefault();

		uir.setEarned(reward.isUsed);

		uir.setLabels(reward.headline, reward.describtion, reward.valueDescription,
		              reward.rewardMoney,reward.rewardString);

		uir.setProgressBarValue(reward.getProgressBarValue());
	}

	public void refreshRewards()
	{
		for(int i = 0; i < uiRewardsList.Count; i++)
		{
			setRewardValues(uiRewardsList[i],uiRewardsList[i].dataObject);
		}
	}
	
	private void hideTemplates()
	{
		NGUITools.SetActive(rewardTemplateSingle.gameObject,false);
		NGUITools.SetActive(rewardTemplateMulti.gameObject,false);
	}
}
