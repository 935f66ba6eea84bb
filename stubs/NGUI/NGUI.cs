// Stand-in for the NGUI toolkit's widgets and helpers that the game's scripts use: labels,
// sprites, bars, sliders, buttons, popup lists, grids, scroll views, the UI camera's touch state,
// event delegates and NGUITools.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
	public Vector3 worldCenter { get { return transform.position; } }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
	public void ForceUpdate() { value = Mathf.Clamp01(value); }
}

public class UISlider : UIProgressBar
{
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	private void OnClick()
	{
		EventDelegate.Execute(onClick);
	}
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selected;

	/// <summary>Setting the value runs the onChange delegates.</summary>
	public string value
	{
		get { return selected; }
		set
		{
			if (selected == value) return;
			selected = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
	private void Update() { repositionNow = false; }
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { }
}

public class UICamera : MonoBehaviour
{
	public static Vector2 lastTouchPosition;
	public delegate void OnScreenResize();
	public static OnScreenResize onScreenResize;
}

public class EventDelegate
{
	public delegate void Callback();
	readonly Callback callback;

	public EventDelegate(Callback callback) { this.callback = callback; }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		var d = new EventDelegate(callback);
		list.Add(d);
		return d;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	/// <summary>Clones the template under the parent.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.name = prefab.name;
		go.transform.SetParent(parent.transform);
		go.transform.localScale = prefab.transform.localScale;
		return go;
	}

	/// <summary>Takes the object off its parent at once, then destroys it.</summary>
	public static void Destroy(Object obj)
	{
		if (obj is GameObject go) go.transform.SetParent(null);
		Object.Destroy(obj);
	}
}
