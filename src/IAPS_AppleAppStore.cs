using UnityEngine;

/// <summary>
/// App Store variant; all behaviour comes from the base class overrides, none added here.
/// </summary>
public class IAPS_AppleAppStore : InAppPurchaseStore
{
}
