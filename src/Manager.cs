using UnityEngine;

/// <summary>
/// Base for the game's managers. Management passes setUpInitials and reset on to them.
/// </summary>
public class Manager : MonoBehaviour {

	public bool isLog;

	public virtual void setUpInitials(){}

	public virtual void reset(){}
}
