using UnityEngine;

/// <summary>
/// Base for the part of an individual manager that reacts to the game's events.
/// </summary>
public class IndividualManagerController : MonoBehaviour
{
	public bool isActive = true;
	public bool isLog = true;

	public virtual void setUpInitials(){}

	public virtual void subscribeEvents(){}

	public virtual void unSubscribeEvents(){}
}
