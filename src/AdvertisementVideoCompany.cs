/*
 * Adds a readiness flag and reward handling to video ad companies. earnReward credits
 * Prices.VIDEO_ADS to the game money, shows a success notice, raises the shared reward event and
 * caches the next video.
 */
using UnityEngine;

public class AdvertisementVideoCompany : AdvertisementCompany
{
	/// <summary>
	/// Subclasses set this from their plugin callbacks; ADC_VideoCombo reads it to choose a
	/// provider that has a video ready.
	/// </summary>
	public bool isVideoAdReceived;

	public void earnReward(int reward)
	{		
		// Credits a fixed amount, the same figure the success notification shows.
		DataCenter.Instance.gameData.totalMoney += Prices.VIDEO_ADS;
		
		log("Completed rewarded video ad");
		notifyVideoSuccessfullyFinished();
		
		broadcastOnVideoRewardEarned();
		
		log("After reward, caching again new video ad");
		preLoadVideo();
	}
	public void notifyNoAvailableVideo()
	{
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("No video ad at the moment","Please try again later for some fun ads",0.5f, 4);
	}
	
	public void notifyVideoSuccessfullyFinished()
	{
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("You earned " + StringFormatter.getMoneyAsDollars(Prices.VIDEO_ADS),"Successfully completed video ad",0.5f, 8);
	}
	
	public void notifyVideoNotFinished()
	{
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("You did not finish the video","Please try to watch full video",0.5f, 4);
	}
}
