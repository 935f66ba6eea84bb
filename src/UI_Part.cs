using UnityEngine;

/// <summary>
/// A part of a menu or screen that can be shown or hidden on its own.
/// </summary>
public class UI_Part : UI_Component {

	public virtual void setActivePart(bool active){}
}
