using UnityEngine;

/// <summary>
/// A park spot; the car is parked perfectly when every one of its active sensors collides.
/// </summary>
public class ParkObject : MonoBehaviour {

	public ParkSensor[] parkActiveSensorList;

	public bool parkedPerfect
	{
		get
		{
			for (int i = 0; i < parkActiveSensorList.Length; i++)
			{
				if (!parkActiveSensorList[i].isColliding) return false;
			}
			return parkActiveSensorList.Length > 0;
		}
	}

	public void reset()
	{
		for(int i=0; i<parkActiveSensorList.Length; i++)
		{
			parkActiveSensorList[i].isColliding = false;
		}
	}
}
