using UnityEngine;

/// <summary>
/// A part of the gameplay screen; each game start sets it up and each game end resets it.
/// </summary>
public class UI_GamePlayPart : UI_Part {

	public UI_GamePlays.Part uiGamePlayPartType;

	public virtual void setUp(){}

	public virtual void reset(){}
}
