using UnityEngine;

/// <summary>
/// Overrides nothing, so every call on it uses the empty base methods.
/// </summary>
public class GS_AppleAppStore : GameService 
{
	// http://docs.prime31.com/gamekit/#OVERVIEWFirstTimeSetup-AppleAppStore
}
