using UnityEngine;

/// <summary>
/// Counts down a level's time in game time, so a pause stops it.
/// </summary>
public class TimeManager : Manager {

	public float countDown;
	public float countDownStart;

	public bool isTimeUp { get { return countDown <= 0; } }

	public void startCountDown(float seconds)
	{
		countDownStart = seconds;
		countDown = seconds;
	}

	public void updateTime(float deltaTime)
	{
		countDown = Mathf.Max(0, countDown - deltaTime);
	}

	/// <summary>
	/// The share of the time still left, from 0 to 100.
	/// </summary>
	public float getTimeLeftPercentage()
	{
		return countDownStart > 0 ? countDown / countDownStart * 100f : 0;
	}

	/// <summary>
	/// Whole seconds left as "m:ss", rounded up, for example 61.2 gives "1:02".
	/// </summary>
	public string getCountDownAsString()
	{
		int seconds = Mathf.CeilToInt(countDown);
		return (seconds / 60).ToString() + ":" + (seconds % 60).ToString("00");
	}

	public override void reset()
	{
		countDown = 0;
		countDownStart = 0;
	}
}
