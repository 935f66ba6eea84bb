/*
 * Empty MonoBehaviour; it is not an InAppPurchaseStore, so the purchase manager's lookups never
 * find it.
 */
using UnityEngine;

public class IAPS_GooglePlay : MonoBehaviour
{
}
