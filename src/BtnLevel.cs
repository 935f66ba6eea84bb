/*
 * Lockable level button. Once unlocked, a click sets the level manager's play mode and starts a
 * LEVEL game; in PLAY_SELECTED mode it also stores this button's map and level.
 */
using UnityEngine;

public class BtnLevel : ButtonLockable {
	
	// stuff /////////////////////////////////////////////////////////
	
	public LevelData.Maps mapID;
	
	public LevelData.Levels levelID;

	public LevelManager.LevelPlay levelPlay;
	
	// methods ///////////////////////////////////////////////////////
	
	public override void btnClickSuccessful (){

		// Any other play mode leaves the map and level selected earlier untouched.
		if ( levelPlay == LevelManager.LevelPlay.PLAY_SELECTED ) {
			Management.Instance.game.levelManager.mapIDSelected = mapID;
			Management.Instance.game.levelManager.levelIDSelected = levelID;
		}

		//this is being used from levels map scene and challange menu
		Management.Instance.game.levelManager.levelPlay = levelPlay;
		
		Management.Instance.game.gameStartManager.startGame ( GamePlayModes.Mode.LEVEL );
	}
}
