/*
 * Crash-count HUD part. While enabled it listens to Detector_Crash.onObjectCrashed and gives the
 * crash box a punch-scale tween on each crash. updateUI shows the current crashes over the
 * player's crash allowance.
 */
using UnityEngine;

public class UI_GamePlay_Crash : UI_GamePlayPart {

    public GameObject crashBox;

    public UILabel lblCrash;


    private void OnEnable ()
    {
        Detector_Crash.onObjectCrashed += animateCrash;
	}


    private void OnDisable ()
    {
        Detector_Crash.onObjectCrashed -= animateCrash;
	}

    public void animateCrash ( GameObject detector, GameObject crashed, int crashCount ) {

        // Stopping the running tween and restoring a scale of 1 first means back-to-back crashes
        // each start from the same size, so the punches do not stack.
        iTween.Stop(crashBox.gameObject);

		crashBox.transform.localScale = new Vector3(1, 1, 1);


	    float percent = 1.2f;

		iTween.PunchScale(crashBox, new Vector3(percent, percent, percent), 1.5f);
    }

    public override void setActivePart(bool active)
    {
        NGUITools.SetActive(crashBox.gameObject, active);
    }

    public override void setUp()
    {
        base.setUp();

        uiGamePlayPartType = UI_GamePlays.Part.CRASH;
    }

    public override void updateUI()
    {
        // For example, 2 crashes with an allowance of 5 show as 2/5.
        lblCrash.text = DataCenter.Instance.gameData.currentCrash + "/" + DataCenter.Instance.playerData.playerCrashAllowance;
    }

    public override void reset()
    {
        iTween.Stop(crashBox.gameObject);

        crashBox.transform.localScale = new Vector3(1, 1, 1);
    }
}
