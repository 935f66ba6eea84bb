/// <summary>
/// Contract exposing an eligibility flag and a method to recompute it.
/// </summary>
public interface IEligible
{
	bool isEligible();

	void checkEligibility();
}
