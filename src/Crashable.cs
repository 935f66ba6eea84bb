/*
 * Holds three public flags for near-miss, crash availability and crashed state.
 */
using UnityEngine;

public class Crashable : MonoBehaviour 
{
	public bool isNearMissAvailable;
	public bool isCrashAvailable;
	public bool isCrashed;
}
