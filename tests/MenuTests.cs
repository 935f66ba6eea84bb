/*
 * Checks menu navigation and a few menu contents through clicks: each home button opens its menu
 * and back returns, back retraces several steps, the test notification times out, the vehicle
 * control setting is saved and used in play, the daily gift pulses only on home, and the help tabs
 * are filled.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData("btnSettings", "menu SETTINGS", "popUpVehicleControl: WHEEL [WHEEL, ARROW]")]
	[InlineData("btnHelp", "menu HELP", "lblHeadline: Parking Sensors")]
	[InlineData("btnStore", "menu STORE", "lblHeadline: Crash allowance")]
	[InlineData("btnRewards", "menu REWARDS", "lblHeadline: Score hunter")]
	[InlineData("btnGarage", "menu GARAGE", "lblUsingCar: In use")]
	[InlineData("btnPlay", "menu LEVELS_MAP", "lblMapName: Downtown")]
	public void EachMenuButtonOpensItsMenuAndBackReturnsHome(string button, string menu, string content)
	{
		// Each case names a button, the menu it must open and one line that shows the menu was
		// filled.
		run("click " + button);
		string opened = screen();
		Assert.Contains(menu, opened);
		Assert.Contains(content, opened);

		run("click btnBack");
		Assert.Contains("menu HOME", screen());
	}

	[Fact]
	public void BackRetracesSeveralSteps()
	{
		// Back goes one step at a time: levels, then the map browser, then home.
		run("click btnPlay", "click btnOpenLevels", "click btnBack");
		Assert.Contains("menu LEVELS_MAP", screen());
		run("click btnBack");
		Assert.Contains("menu HOME", screen());
	}

	[Fact]
	public void ANotificationShowsAndIsGoneAfterFadeStayFade()
	{
		run("click btnTest", "click btnNOTIFICATION");
		Assert.Contains("lblHeadline: Hello, I am notification", screen());
		// After 4.5 s the notification is still on screen; after 5.5 s in all it is gone.
		run("wait 4.5");
		Assert.Contains("Hello, I am notification", screen());
		run("wait 1");
		Assert.DoesNotContain("Hello, I am notification", screen());
	}

	[Fact]
	public void TheChosenVehicleControlIsSavedOnQuitAndUsedInPlay()
	{
		// Quit is sent so the chosen settings are saved before the restart.
		run("click btnSettings", "choose popUpVehicleControl ARROW", "choose popUpHand LEFT");
		Engine.sendToAll("OnApplicationQuit");
		restart();
		Assert.Equal(SettingsData.HandMain.LEFT, DataCenter.Instance.settingData.handMain);
		run("click btnSettings");
		Assert.Contains("popUpVehicleControl: ARROW", screen());

		run("click btnBack", "click btnContinue");
		string play = screen();
		// With ARROW chosen the play screen shows the left button and no wheel.
		Assert.Contains("[btnLeft]", play);
		Assert.DoesNotContain("(wheel)", play);
	}

	[Fact]
	public void HomePulsesTheDailyGiftOnlyWhileOpen()
	{
		// Found before anything else runs; half a second on home is enough for the pulse to change
		// its scale.
		GameObject gift = Player.find("btnDailyGift");
		run("wait 0.5");
		Assert.NotEqual(1f, gift.transform.localScale.x);

		run("click btnSettings", "wait 0.5");
		// Leaving home resets the scale to one and leaves no tween component on the button.
		Assert.Equal(Vector3.one, gift.transform.localScale);
		Assert.Null(gift.GetComponent<iTween>());
	}

	[Fact]
	public void HelpFillsItsTabsOneRowAnItemAndHidesTheTemplate()
	{
		run("click btnHelp");
		UI_Menu_Help help = (UI_Menu_Help)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.HELP);
		// The three tab grids hold 8, 6 and 8 rows, and the template itself stays inactive.
		Assert.Equal(8, help.tabParentGrid_General.transform.childCount);
		Assert.Equal(6, help.tabParentGrid_Parking.transform.childCount);
		Assert.Equal(8, help.tabParentGrid_Credits.transform.childCount);
		Assert.False(help.helpItemTemplate.activeSelf);
	}
}
