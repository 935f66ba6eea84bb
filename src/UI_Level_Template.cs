/*
 * One button in the level grid, showing a level's number, stars and completed tick, or a locked
 * state. setValues clears everything through reset first. It then points btnLevel at the level and
 * map to play, and enables the button only for unlocked levels. The caller stores map and level on
 * this component, so refreshValues can redraw the same level after its data changes.
 */
using UnityEngine;

public class UI_Level_Template : MonoBehaviour {

	public Map 			map;
	public Level 		level;

	public GameObject	locked;
	public GameObject 	unLocked;

	public UILabel	 	lblLevelNumber;
	public UISprite		spriteStarsBase;
	public UISprite		spriteStar01;
	public UISprite		spriteStar02;
	public UISprite		spriteStar03;
	public UISprite 	spriteLocked;
	public UISprite		spriteTick;

	public BtnLevel 	btnLevel;



	public UI_Level_Template()
	{
	}

	public void setValues(Map map, Level level)
	{
		reset();

		btnLevel.levelPlay 			= LevelManager.LevelPlay.PLAY_SELECTED;
		btnLevel.levelID 		= level.levelID;
		btnLevel.mapID 		= map.mapID;

		if(level.isLevelUnlocked)
		{
			NGUITools.SetActive(locked.gameObject,false);
			NGUITools.SetActive(unLocked.gameObject,true);
			btnLevel.enabled 	= true;
			btnLevel.isLocked 	= false;
			
			lblLevelNumber.text = level.levelNumber.ToString();
			
			// Stars are cumulative: with 3 stars all three checks pass and every sprite shows.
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

			if(level.isLevelCompleted)
				NGUITools.SetActive(spriteTick.gameObject,true);
		}
		else
		{
			// A locked level keeps the empty number and hidden stars left by reset, and its button
			// stays disabled.
			NGUITools.SetActive(locked.gameObject,true);
			NGUITools.SetActive(unLocked.gameObject,false);
			btnLevel.isLocked 		= true;
			btnLevel.enabled 		= false;
		}
	}

	public void refreshValues()
	{
		setValues (map, level);
	}

	public void reset()
	{
		btnLevel.isLocked 			= true;
		btnLevel.enabled 			= false;

		lblLevelNumber.text			= string.Empty;

		NGUITools.SetActive(spriteStar01.gameObject,false);
		NGUITools.SetActive(spriteStar02.gameObject,false);
		NGUITools.SetActive(spriteStar03.gameObject,false);
		NGUITools.SetActive(spriteTick.gameObject,false);

		NGUITools.SetActive(locked.gameObject,true);
		NGUITools.SetActive(unLocked.gameObject,false);
	}
}
