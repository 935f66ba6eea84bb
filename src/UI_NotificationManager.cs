using UnityEngine;

/// <summary>
/// Shows a notification's headline and text, and hides them after fade in, stay and fade out. It
/// counts unscaled time, so a notification also goes away while the game is paused.
/// </summary>
public class UI_NotificationManager : MonoBehaviour {

	// references ////////////////////////////////////////////////////////

	public GameObject notification;
	public UILabel lblHeadline;
	public UILabel lblText;

	// stuff /////////////////////////////////////////////////////////////

	public float timeLeft;

	void Awake()
	{
		NGUITools.SetActive(notification, false);
	}

	public void showNotificationGeneral(string headline, string text, float fadeTime, float stayTime)
	{
		lblHeadline.text = headline;
		lblText.text = text;
		timeLeft = fadeTime + stayTime + fadeTime;

		NGUITools.SetActive(notification, true);
	}

	void Update()
	{
		if (timeLeft <= 0) return;

		timeLeft -= Time.unscaledDeltaTime;
		if (timeLeft <= 0) NGUITools.SetActive(notification, false);
	}
}
