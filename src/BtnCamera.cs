/*
 * On each click, asks the camera controller of the adapter's vehicle manager to change the active
 * camera.
 */
using UnityEngine;

public class BtnCamera : MonoBehaviour {
	
	// references ////////////////////////////////////////////////////////
	
	// stuff /////////////////////////////////////////////////////////////
	
	// mono methods ////////////////////////////////////////////////////
	
	private void OnClick(){
		
		//get next camera
		Management.Instance.game.vehicleManagerAdapter.vehicleManager.cameraController.changeCamera();
	}
	
}
