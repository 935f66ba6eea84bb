/*
 * Base for UI panels: empty virtual hooks for setup, updating, building items, refreshing and
 * hiding templates, plus a log that prints only when isLog is set and names the concrete subclass.
 */
using UnityEngine;

public class UI_Component : MonoBehaviour 	
{
	public bool isLog;

	public virtual void setUpInitials(){}
	public virtual void updateUI(){}
	
	protected virtual void setUpItems(){}
	public virtual void refresh(){}
	protected virtual void hideTemplates(){}
	
	protected void log(string info) 
	{
		if(isLog) MasterDebug.log("UI_Component ( " + this.GetType().ToString() + " ): " + info);
	}
}
