/*
 * Parking HUD part that mirrors the park manager's state. setActivePart shows or hides the
 * indicator, clears the progress bar and the parked marker, and blanks every sensor icon. It then
 * turns on only the icons whose sensor matches one in the park object's active sensor list. On
 * each call, updateUI copies the collision flags of those sensors and the park progress. It also
 * toggles the parked marker when parkedPerfect changes.
 */
using UnityEngine;

public class UI_GamePlayPart_ParkIndicator : UI_GamePlayPart {

	// references ////////////////////////////////////////////////

    public GameObject parkIndicator;

    public GameObject parked;

    public GameObject NotParked;

	/// <summary>
	/// Holds the last parkedPerfect value shown, so the marker is switched only when the value
	/// changes and not on every update.
	/// </summary>
	public bool lastTimeParked;

    public UIProgressBar progressBar;

    public UI_Sensor[] uiSensorList;
	/////////////////////////////////////////////////////////////

    public override void setActivePart(bool active)
    {
        NGUITools.SetActive(parkIndicator.gameObject, active);
        NGUITools.SetActive(parked.gameObject, false);
	    lastTimeParked = false;

        progressBar.value = 0;

        //set all off
        for (int i = 0; i < uiSensorList.Length; i++)
        {
			// reset hides both sprites of every icon, so any sensor that is not active stays
			// invisible.
			uiSensorList[i].reset();
        }

        for (int i = 0; i < uiSensorList.Length; i++)
        {
            // Matching is by sensor enum value. For example, with 4 icons and 2 active sensors,
            // only the icons matching those 2 sensors are turned back on.
            for (int j = 0; j < Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length; j++)
            {
                if (uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].sensor)
                {
                    uiSensorList[i].useSensor ();
                }
            }
        }
    }

    public override void updateUI()
    {
        for (int i = 0; i < uiSensorList.Length; i++)
        {
            for (int j = 0; j < Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length; j++)
            {
                if (uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].sensor)
                {
                    uiSensorList[i].setColliding(Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].isColliding);
                }
            }
        }

        progressBar.value = Management.Instance.gamePlay.parkManager.progress;

        if ( Management.Instance.gamePlay.parkManager.parkObject.parkedPerfect ) {
            if ( ! lastTimeParked ){
                NGUITools.SetActive(parked.gameObject, true);
                lastTimeParked = true;
            }
        } else {
            if ( lastTimeParked ){
                NGUITools.SetActive(parked.gameObject, false);	
                lastTimeParked = false;
            }
        }
    }
}
