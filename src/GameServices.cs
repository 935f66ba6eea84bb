/*
 * Enums naming the game service providers and the actions they can perform.
 */
using UnityEngine;

public class GameServices : MonoBehaviour 
{
	public enum Service{ NONE, APPLE_APP_STORE, GOOGLE_PLAY }
	
	public enum ServiceType{ NONE, SHOW_LEADERBOARDS, SHOW_ACHIEVEMENTS, SUBMIT_LEADERBOARDS, SUBMIT_ACHIEVEMENTS }
}
