/*
 * Spends an unlock price and, only if the purchase succeeds, unlocks either the selected map or
 * the next level, then shows the matching menu.
 */
using UnityEngine;

public class BtnUnlock : MonoBehaviour {

	public enum Unlock { MAP, LEVEL };
	public Unlock unlockType;

	void OnClick()
	{
		// unlockType, set per button, picks which price is charged and which unlock runs.
		switch (unlockType)
		{
		case Unlock.MAP:
			doUnlockMap();
			break;
		case Unlock.LEVEL:
			doUnlockLevel();
			break;
		}
	}
	
	void doUnlockMap()
	{
		// Make the purchase.
		if (Management.Instance.game.purchaseManager.purchase(Prices.UNLOCK_MAP))
		{
			// A failed purchase skips both the unlock and the menu change.
			Management.Instance.game.levelManager.unlockCurrentSelectedMap();
			UI_MainManager.Instance.setMenu(UI_Menus.Menu.LEVELS_MAP);
		}
	}

	void doUnlockLevel()
	{
		// Make the purchase.
		if (Management.Instance.game.purchaseManager.purchase(Prices.UNLOCK_LEVEL))
		{
			Management.Instance.game.levelManager.unlockNextLevel();
			UI_MainManager.Instance.setMenu(UI_Menus.Menu.LEVELS);
		}
	}
}
