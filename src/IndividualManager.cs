using UnityEngine;

/// <summary>
/// Base for a manager that stands alone (ads, game services, purchases): it decides through its
/// Eligibility whether it runs on this platform and store.
/// </summary>
public class IndividualManager : MonoBehaviour, IEligible
{
	public Eligibility eligibility;
	public bool eligible;

	public bool isLog = true;

	public bool isEligible()
	{
		return eligible;
	}

	public void checkEligibility()
	{
		eligible = eligibility.isEligible(GetType().ToString());
	}

	public virtual void saveData(){}

	public virtual void loadData(){}

	protected void log(string info)
	{
		if(isLog) MasterDebug.log(GetType().ToString() + ": " + info);
	}
}
