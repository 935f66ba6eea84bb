/*
 * Checks that a fresh start shows the home menu, zero money as dollars, and one app-open count.
 */
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void StartOpensHomeWithTheMoneyAsDollars()
	{
		string home = screen();
		Assert.Contains("== screen MENU, menu HOME", home);
		Assert.Contains("lblTotalMoney: $0", home);
		// Equal to 1, so a single start must record exactly one open.
		Assert.Equal(1, DataCenter.Instance.appAnalyticsData.getCountUniversal(AppAnalyticsData.CountsUniversal.APP_OPEN));
	}
}
