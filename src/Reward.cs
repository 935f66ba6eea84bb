using UnityEngine;

/// <summary>
/// A reward for the total score. It pays rewardMoney once the score reaches scoreTarget; a
/// multi-use reward pays again at each further step of scoreTarget.
/// </summary>
public class Reward : MonoBehaviour {

	public const string KEY_INT_REWARD_STEP = "KeyRewardStep_Reward_";

	public enum Rewards { FIRST_SCORE, TOTAL_SCORE }

	public Rewards reward;
	public string headline;
	public string describtion;
	public string valueDescription;
	public string rewardString;
	public int rewardMoney = Prices.REWARD_TOTAL_SCORE_BASE;
	public int scoreTarget = Scores.REWARD_TOTAL_SCORE_BASE;
	public ItemUse.Use use;
	public bool isShowInGridUI = true;

	/// <summary>
	/// How many times it has paid.
	/// </summary>
	public int rewardStep;

	public bool isUsed { get { return use == ItemUse.Use.SINGLE_USE && rewardStep > 0; } }

	public int currentScoreTarget { get { return scoreTarget * (rewardStep + 1); } }

	public float getProgressBarValue()
	{
		if (isUsed) return 1;
		return Mathf.Clamp01((float)DataCenter.Instance.gameData.totalScore / currentScoreTarget);
	}

	/// <summary>
	/// Pays each target that the total score has reached and saves.
	/// </summary>
	public void check()
	{
		bool paid = false;
		while (!isUsed && DataCenter.Instance.gameData.totalScore >= currentScoreTarget)
		{
			DataCenter.Instance.gameData.totalMoney += rewardMoney;
			rewardStep++;
			paid = true;
		}

		if (paid)
		{
			DataCenter.Instance.gameData.save();
			saveData();
		}
	}

	public void loadData()
	{
		rewardStep = DB.loadDataInt(KEY_INT_REWARD_STEP + reward.ToString(), 0, true);
	}

	public void saveData()
	{
		DB.saveDataInt(KEY_INT_REWARD_STEP + reward.ToString(), rewardStep);
	}
}
