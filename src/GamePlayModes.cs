/*
 * Play modes; startGame stores the chosen mode and counts it.
 */
using UnityEngine;

public class GamePlayModes {

	public enum Mode { LEVEL }
}
