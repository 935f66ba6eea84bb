using UnityEngine;

/// <summary>
/// Fills the park progress while the car stands perfectly on the park spot, and empties it when
/// the car leaves.
/// </summary>
public class ParkManager : Manager {

	public ParkObject parkObject;

	public float progress;

	/// <summary>
	/// Seconds of perfect parking that fill the progress.
	/// </summary>
	public float parkTime = 2f;

	public void setUp(ParkObject parkObject)
	{
		this.parkObject = parkObject;
		parkObject.reset();
		progress = 0;
	}

	public void updateProgress(float deltaTime)
	{
		if (parkObject.parkedPerfect) progress = Mathf.Min(1, progress + deltaTime / parkTime);
		else progress = 0;
	}

	public override void reset()
	{
		progress = 0;
	}
}
