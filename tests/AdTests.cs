using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	/// <summary>
	/// Looked up through AdvertisementManager.Instance on every use rather than kept, so it follows
	/// whatever instance is current after restart().
	/// </summary>
	static AdvertisementController controller { get { return AdvertisementManager.Instance.advertisementController; } }

	/// <summary>
	/// Regex.Escape makes the line match literally, and the result counts its non-overlapping
	/// occurrences in the text.
	/// </summary>
	static int count(string text, string line) { return Regex.Matches(text, Regex.Escape(line)).Count; }

	[Fact]
	public void TheBannerShowsAtStartAndVideosRotateAndPay()
	{
		// Nothing has cleared the output since the constructor started the scene, so this sees
		// what start-up printed.
		Assert.Contains("[ad] AdMob banner shown", printed());

		// A loaded scene brings a second manager, which must not pay the video again.
		Object.Instantiate(AdvertisementManager.Instance.gameObject);
		run("click btnVideo");
		Assert.Contains("[ad] Chartboost rewarded video shown", printed());
		Assert.Contains("lblHeadline: You earned $10,000", screen());
		run("click btnVideo");
		Assert.Contains("[ad] AdColony video shown", printed());
		Assert.Equal(20000, gameData.totalMoney);

		run("click btnMoreGames");
		Assert.Contains("[ad] Chartboost app wall shown", printed());
		// Quit is sent before restart so the earned money is saved; the restarted scene then loads
		// 20,000 from the same data folder.
		Engine.sendToAll("OnApplicationQuit");
		restart();
		Assert.Equal(20000, gameData.totalMoney);
	}

	[Fact]
	public void WithNoVideoAnywhereThePlayerIsTold()
	{
		ADC_VideoCombo combo = (ADC_VideoCombo)AdvertisementManager.Instance.getAdvertisementCompany(Advertisements.Company.VIDEO_COMBO);
		// Marks every company in the combo as having no video, so none can play one.
		foreach (AdvertisementVideoCompany company in combo.videoAdCompaniesList) company.isVideoAdReceived = false;
		// Discards earlier output so the check below covers only the click.
		printed();

		run("click btnVideo");
		Assert.DoesNotContain("[ad]", printed());
		Assert.Contains("lblHeadline: No video ad at the moment", screen());
		// No company is left counted as tried, and nothing is paid.
		Assert.Equal(0, combo.triedCompaniesNumber);
		Assert.Equal(0, gameData.totalMoney);
	}

	[Fact]
	public void InterstitialsFollowThePauseGameEndAndHomeCadence()
	{
		printed();
		run("click btnContinue");
		// Four pause-resume pairs show no interstitial; the fifth pair, below, shows one.
		for (int i = 0; i < 4; i++) run("click btnPause", "click btnResume");
		Assert.DoesNotContain("interstitial", printed());
		run("click btnPause", "click btnResume");
		Assert.Contains("[ad] AdMob interstitial shown", printed());

		// Four cones pass the allowance of three and fail the game (fail 1); home after pause then
		// ends a game by the user, which does not raise the fail count.
		run("hit Cone", "hit Cone", "hit Cone", "hit Cone", "click btnRetry", "click btnPause", "click btnHome");
		Assert.Equal(1, controller.gameFailCount);
		// Waiting 31 s runs the timer out (level one gives 30 s in PlayTests), the second fail,
		// which brings an interstitial.
		run("click btnContinue", "wait 31");
		Assert.Equal(2, controller.gameFailCount);
		Assert.Contains("[ad] AdMob interstitial shown", printed());

		// Fails three to six; across them exactly one interstitial line and one video line are
		// printed.
		for (int i = 0; i < 4; i++) run("click btnHome", "click btnContinue", "hit Cone", "hit Cone", "hit Cone", "hit Cone");
		string shown = printed();
		Assert.Equal(6, controller.gameFailCount);
		Assert.Equal(1, count(shown, "interstitial shown"));
		Assert.Equal(1, count(shown, "video shown"));

		while (controller.homeCount < 14) run("click btnHome");
		Assert.DoesNotContain("interstitial", printed());
		run("click btnHome");
		Assert.Contains("[ad] AdMob interstitial shown", printed());
	}

	[Fact]
	public void AConfirmedPurchaseRemovesAdsForGood()
	{
		// Makes billing confirm purchases; the one-second wait lets the purchase finish, since at
		// 0.9 s it is still in progress (see AppStoreTests).
		AppStore.Billing.setPaidForTest(true);
		run("click btnStore", "click btnBuy#2", "wait 1");
		Assert.Contains("[ad] AdMob banner removed", printed());
		Assert.False(controller.isActive);

		// Repeats each trigger the cadence test used (five pauses, six fails, home clicks) and
		// expects no ad line.
		run("click btnBack", "click btnContinue");
		for (int i = 0; i < 5; i++) run("click btnPause", "click btnResume");
		run("click btnPause", "click btnHome");
		for (int i = 0; i < 6; i++) run("click btnContinue", "hit Cone", "hit Cone", "hit Cone", "hit Cone", "click btnHome");
		for (int i = 0; i < 10; i++) run("click btnHome");
		Assert.DoesNotContain("[ad]", printed());

		// The removal survives a restart, both in the controller and in the saved advertisement
		// data.
		restart();
		Assert.DoesNotContain("[ad]", printed());
		Assert.False(controller.isActive);
		Assert.False(AdvertisementManager.Instance.advertisementData.isAdvertisementActive);
	}
}
