using UnityEngine;

/// <summary>
/// On the car: while a game runs, each hit on an available Crashable counts a crash.
/// </summary>
public class Detector_Crash : MonoBehaviour {

	public delegate void ObjectCrashedEventHandler(GameObject detector, GameObject crashed, int crashCount);
	public static event ObjectCrashedEventHandler onObjectCrashed;

	private void OnCollisionEnter(Collision collision)
	{
		Crashable crashable = collision.gameObject.GetComponent<Crashable>();

		if (crashable == null || !crashable.isCrashAvailable) return;
		if (!Management.Instance.game.gameStartManager.isGameRunning) return;

		crashable.isCrashed = true;
		DataCenter.Instance.gameData.currentCrash++;
		DataCenter.Instance.appAnalyticsData.increaseCountDetector(Detectors.DetectorType.CRASH, false);

		if (onObjectCrashed != null) onObjectCrashed(gameObject, collision.gameObject, DataCenter.Instance.gameData.currentCrash);
	}
}
