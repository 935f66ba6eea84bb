using UnityEngine;

/// <summary>
/// The vehicles' side of the game: their cameras.
/// </summary>
public class VehicleManager : MonoBehaviour {

	public CameraController cameraController;
}
