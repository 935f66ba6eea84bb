// The engine's and the player's part on this machine: each typed line is a touch on the screen
// (click, press, release, drag, slide, choose), time passing, or the car meeting a park sensor or
// a crashable object; `show` prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	public const float FRAME = 0.05f;

	/// <summary>Runs one typed line; `wait` lets its own time pass, `show`, blank and comment
	/// lines none, every other line one frame after it.</summary>
	public static void run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		string arg = words.Length > 1 ? words[1] : null;

		switch (words[0])
		{
		case "show": show(); return;
		case "click": find(arg).SendMessage("OnClick"); break;
		case "press": find(arg).SendMessage("OnPress", true); break;
		case "release": find(arg).SendMessage("OnPress", false); break;
		case "slide":
			GameObject slider = find(arg);
			slider.GetComponent<UISlider>().value = number(words[2]);
			slider.SendMessage("OnPress", true);
			break;
		case "touch":
			UICamera.lastTouchPosition = new Vector2(number(words[2]), number(words[3]));
			find(arg).SendMessage("OnPress", true);
			break;
		case "drag":
			Vector2 from = UICamera.lastTouchPosition;
			UICamera.lastTouchPosition = new Vector2(number(words[2]), number(words[3]));
			find(arg).SendMessage("OnDrag", new Vector2(UICamera.lastTouchPosition.x - from.x, UICamera.lastTouchPosition.y - from.y));
			break;
		case "choose": find(arg).GetComponent<UIPopupList>().value = words[2]; break;
		case "wait": Engine.wait(number(arg), FRAME); return;
		case "enter": Engine.trigger(sensor(arg), playerCar(), true); break;
		case "leave": Engine.trigger(sensor(arg), playerCar(), false); break;
		case "hit": Engine.collide(playerCar(), find(arg, currentLevel().gameObject)); break;
		default: throw new ArgumentException("unknown command: " + words[0]);
		}
		Engine.step(FRAME);
	}

	static float number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject playerCar() { return Management.Instance.game.vehicleManagerAdapter.selectedVehicle.gameObject; }

	static Level currentLevel()
	{
		Level level = Management.Instance.game.gameStartManager.level;
		if (level == null) throw new ArgumentException("no level has been played");
		return level;
	}

	static GameObject sensor(string name)
	{
		return currentLevel().parkObject.parkActiveSensorList.First(s => s.sensor.ToString() == name).gameObject;
	}

	/// <summary>The active object of that name, under the given object or the whole scene; NAME#2
	/// is the second one.</summary>
	public static GameObject find(string name, GameObject under = null)
	{
		int index = 1;
		int hash = name.IndexOf('#');
		if (hash > 0) { index = int.Parse(name.Substring(hash + 1)); name = name.Substring(0, hash); }
		List<GameObject> found = new List<GameObject>();
		collect(under ?? Scene.root, name, found);
		if (found.Count < index) throw new ArgumentException("no active object named " + name + (index > 1 ? " #" + index : ""));
		return found[index - 1];
	}

	static void collect(GameObject node, string name, List<GameObject> found)
	{
		if (!node.activeInHierarchy) return;
		if (node.name == name) found.Add(node);
		for (int i = 0; i < node.transform.childCount; i++) collect(node.transform.GetChild(i).gameObject, name, found);
	}

	/// <summary>Prints what is on the screen: the open screen and menu, then every active label's
	/// text, sprite, button, bar and popup, indented by depth.</summary>
	public static void show()
	{
		UI_MainManager ui = UI_MainManager.Instance;
		string header = "== screen " + ui.uiScreenManager.currentScreen;
		if (ui.uiScreenManager.currentScreen == UI_Screens.Screen.MENU) header += ", menu " + ui.uiMenuManager.currentMenu;
		else
		{
			Camera camera = Management.Instance.game.vehicleManagerAdapter.vehicleManager.cameraController.GetComponentInChildren<Camera>();
			header += ", camera " + (camera == null ? "none" : camera.name);
		}
		Console.WriteLine(header);
		print(ui.gameObject, 0);
	}

	static void print(GameObject node, int depth)
	{
		if (!node.activeInHierarchy) return;
		string text = null;
		if (node.GetComponent<UILabel>() is UILabel label && label.text.Length > 0) text = node.name + ": " + label.text;
		else if (node.GetComponent<UIPopupList>() is UIPopupList popup) text = node.name + ": " + popup.value + " [" + string.Join(", ", popup.items) + "]";
		else if (node.GetComponent<UIProgressBar>() is UIProgressBar bar) text = node.name + " = " + bar.value.ToString("0.00", CultureInfo.InvariantCulture);
		else if (node.GetComponent<UIButton>() != null) text = "[" + node.name + "]";
		else if (node.GetComponent<UISprite>() is UISprite sprite) text = "(" + node.name + (sprite.spriteName.Length > 0 ? " " + sprite.spriteName : "") + ")";
		if (text != null) Console.WriteLine(new string(' ', depth * 2) + text);
		for (int i = 0; i < node.transform.childCount; i++) print(node.transform.GetChild(i).gameObject, text != null ? depth + 1 : depth);
	}
}
