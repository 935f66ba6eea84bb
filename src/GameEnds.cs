using UnityEngine;

public class GameEnds {

	/// <summary>
	/// How a game ended: left by the player, parked, crashed too often, or out of time.
	/// </summary>
	public enum End { NONE, BY_USER, PARKED, CRASH, TIME_IS_UP }
}
