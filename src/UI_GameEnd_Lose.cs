/*
 * Lose panel that shows one message, such as the crash or time-out text.
 */
using UnityEngine;

public class UI_GameEnd_Lose : UI_GameEnd 
{
	public UILabel lblGameEnd;

	public UI_GameEnd_Lose()
	{
	}
	
	public void setValues(string gameEndInfo)
	{
		lblGameEnd.text = gameEndInfo;
	}
}
