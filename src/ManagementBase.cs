using UnityEngine;

/// <summary>
/// One part of Management; it passes the initial setup and the reset on to its managers.
/// </summary>
public class ManagementBase : MonoBehaviour {

	public virtual void setUpInitials(){}

	public virtual void resetManagers(){}

	protected void setUpInitials(params Manager[] managers)
	{
		for(int i=0; i<managers.Length; i++)
		{
			managers[i].setUpInitials();
		}
	}

	protected void resetManagers(params Manager[] managers)
	{
		for(int i=0; i<managers.Length; i++)
		{
			managers[i].reset();
		}
	}
}
