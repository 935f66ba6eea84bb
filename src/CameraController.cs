using UnityEngine;

/// <summary>
/// Shows one of its cameras at a time; changeCamera moves on to the next one.
/// </summary>
public class CameraController : MonoBehaviour {

	public Camera[] cameras;

	public int currentCameraIndex;

	private void Awake()
	{
		setCamera(currentCameraIndex);
	}

	public void changeCamera()
	{
		setCamera((currentCameraIndex + 1) % cameras.Length);
	}

	private void setCamera(int index)
	{
		currentCameraIndex = index;
		for(int i=0; i<cameras.Length; i++)
		{
			cameras[i].gameObject.SetActive(i == index);
		}
	}
}
