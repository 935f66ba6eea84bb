/*
 * Enums that tag ad companies and ad types for lookup and routing.
 */
using UnityEngine;
using System;

public class Advertisements : MonoBehaviour
{
	public enum Company { NONE, ADMOB, REVMOB, VUNGLE, CHARTBOOST, ADCOLONY, VIDEO_COMBO }
	
	public enum Type{ NONE, BANNER, INTERSTITIAL, VIDEO, APP_WALL }
}
