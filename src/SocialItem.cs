using UnityEngine;

/// <summary>
/// A social link that pays its reward the first time the player follows it.
/// </summary>
public class SocialItem : MonoBehaviour {

	public SocialData.SocialItems socialItemType;
	public string spriteName;
	public string describtion;
	public int rewardMoney;
	public bool isShowInGridUI = true;

	public bool isClicked { get { return DataCenter.Instance.socialData.getSocialItemClicked(socialItemType); } }

	public void giveReward()
	{
		AppInfo.Instance.openSocialUrl(socialItemType);

		if (isClicked) return;

		DataCenter.Instance.gameData.totalMoney += rewardMoney;
		DataCenter.Instance.gameData.save();
		DataCenter.Instance.socialData.setSocialItemClicked(socialItemType, true, true);
	}
}
