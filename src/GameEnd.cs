using UnityEngine;

/// <summary>
/// Tells listeners, once per finished game, how it ended.
/// </summary>
public class GameEnd {

	public delegate void GameEndEventHandler(GameEnds.End gameEndType);
	public static event GameEndEventHandler onGameEnd;

	public static void broadcastGameEnd(GameEnds.End gameEndType)
	{
		if (onGameEnd != null) onGameEnd(gameEndType);
	}
}
