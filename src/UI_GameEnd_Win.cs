/*
 * Win panel that shows a finished level's cash, score, time-left percentage, bonus multipliers and
 * up to three stars. It offers the next-level button only when the map has a level after this one.
 * setValues calls reset first, so stars and the map-completed label from an earlier result never
 * carry over.
 */
using UnityEngine;

public class UI_GameEnd_Win : UI_GameEnd {

	public UILabel			lblCash;
	public UILabel			lblScore;
	public UILabel			lblTimeLeftPercentage;
	public UILabel			lblMapBonus;
	public UILabel			lblLevelBonus;
	public UILabel			lblTimeBonus;
	public UILabel			lblStarBonus;
	public UILabel			lblMapCompleted;

	public GameObject		btnNextLevel;

	public UISprite			spriteStar01;
	public UISprite			spriteStar02;
	public UISprite			spriteStar03;

	public UI_GameEnd_Win()
	{
	}
	
	public void setValues(Map map, Level level)
	{
		reset();

		lblCash.text 			= StringFormatter.getMoneyAsDollars(level.levelCash);
		lblScore.text 			= StringFormatter.getScore(level.levelScore);
		// The "0" format rounds to a whole number, so 72.6 becomes "73%".
		lblTimeLeftPercentage.text 		= level.levelTimeLeftPercentage.ToString("0") + "%";
		lblMapBonus.text		= "x " + map.mapNumber.ToString ();
		lblLevelBonus.text 		= "x " + level.levelNumber.ToString ();
		lblTimeBonus.text 		= "x " + level.levelStars.ToString ();
		lblStarBonus.text 		= "x " + level.levelStars.ToString ();

		// Stars light up cumulatively. With 2 stars the first two checks pass and sprites 1 and 2
		// are shown. With 0 stars all three stay hidden from reset.
		if(level.levelStars > 0)
			NGUITools.SetActive(spriteStar01.gameObject,true);
		
		if(level.levelStars > 1)
		{
			NGUITools.SetActive(spriteStar01.gameObject,true);
			NGUITools.SetActive(spriteStar02.gameObject,true);
		}
		
		if(level.levelStars > 2)
		{
			NGUITools.SetActive(spriteStar01.gameObject,true);
			NGUITools.SetActive(spriteStar02.gameObject,true);
			NGUITools.SetActive(spriteStar03.gameObject,true);
		}

		// When there is no next level the map is finished, so the completion label takes the place
		// of the next-level button.
		if(map.getNextLevel(level.levelID) == null)
		{
			NGUITools.SetActive(btnNextLevel.gameObject,false);
			NGUITools.SetActive(lblMapCompleted.gameObject,true);
		} else
		{
			NGUITools.SetActive(btnNextLevel.gameObject,true);
			NGUITools.SetActive(lblMapCompleted.gameObject,false);
		}
	}

	public void reset()
	{
		NGUITools.SetActive(spriteStar01.gameObject,false);
		NGUITools.SetActive(spriteStar02.gameObject,false);
		NGUITools.SetActive(spriteStar03.gameObject,false);

		NGUITools.SetActive(lblMapCompleted.gameObject,false);
	}
}
