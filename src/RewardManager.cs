/*
 * Gathers every Reward child, inactive ones too, at Awake, and setUpInitials loads each one's
 * stored step. While enabled it listens for game end, and each game end runs every reward's check
 * in list order, then raises onRewardsChecked once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The rewards under it; after each game it pays every reward that is reached.
/// </summary>
public class RewardManager : Manager {

	public List<Reward> rewardsList;

	public delegate void RewardsCheckedEventHandler();
	public static event RewardsCheckedEventHandler onRewardsChecked;

	private void Awake()
	{
		rewardsList = new List<Reward>(GetComponentsInChildren<Reward>(true));
	}

	private void OnEnable()
	{
		GameEnd.onGameEnd += handleonGameEnd;
	}

	private void OnDisable()
	{
		GameEnd.onGameEnd -= handleonGameEnd;
	}

	public override void setUpInitials()
	{
		for(int i=0; i<rewardsList.Count; i++)
		{
			rewardsList[i].loadData();
		}
	}

	public void handleonGameEnd(GameEnds.End gameEndType)
	{
		checkRewards();
	}

	public void checkRewards()
	{
		for(int i=0; i<rewardsList.Count; i++)
		{
			rewardsList[i].check();
		}

		// Raised after every reward's check has run, so a listener sees money from all rewards of
		// this game end.
		if (onRewardsChecked != null) onRewardsChecked();
	}
}
