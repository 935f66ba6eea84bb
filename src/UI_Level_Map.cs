/*
 * Shows one map card: name, completed-level count, stars earned, progress and image, with lock,
 * unlock-offer and coming-soon states. setValues also stores the map's ID as the level manager's
 * selected map, which the level menu reads when it builds its grid. It first hides the optional
 * parts, then turns on only the ones the map's state calls for.
 */
using UnityEngine;

public class UI_Level_Map : UI_Part {

	public UILabel 		lblMapName;
	public UILabel 		lblLevelsCompleted;
	public UILabel		lblStarsEarned;
	public UIProgressBar progressBar;
	public UISprite 	spriteMapImage;
	public UISprite		spriteLock;
	public BtnMap		btnMap;
	public GameObject 	unlockThisMap;
	public GameObject infoBox;
	public GameObject 	comingSoon;


	public UI_Level_Map()
	{
	}

	public void setValues(Map map)
	{
		if(map != null)
		{
			Management.Instance.game.levelManager.mapIDSelected 	= map.mapID;
			progressBar.value 										= 0.0f;
			
			NGUITools.SetActive(unlockThisMap.gameObject,false);
			NGUITools.SetActive(comingSoon.gameObject,false);
			NGUITools.SetActive(btnMap.gameObject,false);
			NGUITools.SetActive(spriteLock.gameObject,false);

			lblMapName.text 			= map.mapName;
			lblLevelsCompleted.text 	= map.levelCountCompleted.ToString() + "/" + map.levelCount.ToString();
			lblStarsEarned.text 		= map.starsEarned.ToString();
			
			spriteMapImage.spriteName 	= map.spriteMap;
			// An unlocked map with levels is drawn fully opaque with its button. An empty level
			// list shows it as coming soon, without the info box.
			if(map.isMapUnlocked)
			{
				if(map.levelList.Count > 0)
				{
					NGUITools.SetActive(infoBox.gameObject,true);
					NGUITools.SetActive(btnMap.gameObject,true);
					spriteMapImage.alpha = 1.0f;
					
					progressBar.value 			= map.progress;
					// ForceUpdate redraws the bar right away after the value change.
					progressBar.ForceUpdate();
				} else
				{
					NGUITools.SetActive(infoBox.gameObject,false);
					NGUITools.SetActive(comingSoon.gameObject,true);
				}
			} else
			{
				// A locked map is dimmed to 35% alpha and shows a lock. The unlock offer appears
				// only when the map before it is unlocked, so maps are offered in order.
				if(map.levelList.Count > 0)
				{
					NGUITools.SetActive(infoBox.gameObject,true);
					spriteMapImage.alpha 		= 0.35f;
					NGUITools.SetActive(spriteLock.gameObject,true);
					
					progressBar.value 			= map.progress;
					progressBar.ForceUpdate();
					
					Map previousMap = Management.Instance.game.levelManager.getPreviousMap(map.mapID);
					if(previousMap != null)
					{
						if(previousMap.isMapUnlocked)
						{
							NGUITools.SetActive(unlockThisMap.gameObject,true);
						}
					}
				} else
				{
					NGUITools.SetActive(comingSoon.gameObject,true);
					NGUITools.SetActive(infoBox.gameObject,false);
				}
			}
			
		} else
		{
			MasterDebug.log ("UI LEVEL MAP TEMPLTATE: The map is null");
		}
	}
}
