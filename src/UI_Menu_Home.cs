/*
 * Home menu that shows total money and a pulsing daily gift button.
 */
using UnityEngine;

public class UI_Menu_Home : UI_Menu 
{
	public UIProgressBar	rewardTotalScoreBar;
	public UILabel			lblRewardScore;
	public UILabel			lblRewardMoney;
	public UILabel			lblTotalMoney;
	public UILabel			lblTotalScore;
	public UILabel			lblTotalDistance;
	public UILabel			lblBestSpeed;
	public UILabel			lblBestDrift;
	public UILabel			lblBestAirTime;
	public UIButton			btnDailyGift;

	public UI_Menu_Home()
	{
	}

	public override void updateUI()
	{
		lblTotalMoney.text 				= StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
	}

	protected override void menuOpened ()
	{
		reset();
		// Loops a scale-by-1.2 tween over one second. It ignores time scale, so it still runs
		// while the game is paused.
		iTween.ScaleBy(btnDailyGift.gameObject, iTween.Hash("z", 1.2f, "x", 1.2f, "y", 1.2f, "time", 1.0f,"looptype",iTween.LoopType.loop,"ignoretimescale",true));
	}

	protected override void menuClosed ()
	{
		reset();
	}

	public override void reset ()
	{
		// Stopping the tween alone would leave the button at whatever scale it had reached, so the
		// scale is set back to 1.
		iTween.Stop(btnDailyGift.gameObject);
		btnDailyGift.transform.localScale = new Vector3(1,1,1);
	}
}
