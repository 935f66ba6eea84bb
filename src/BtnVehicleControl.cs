/*
 * Base class for on-screen vehicle controls. NGUI's OnPress keeps isPressing up to date. Every
 * frame while isActive is set, updateControl runs first, then pressingUpdate or notPressingUpdate.
 * reset deactivates the control, runs the release hook once and then calls resetContinue.
 */
using UnityEngine;

public class BtnVehicleControl : MonoBehaviour {

	public bool isActive;
	public bool isPressing;

	public virtual void setUpInitials(){

	}

	public virtual void setUpBeforeRun(){

	}

	private void OnPress(bool isPressed){

		this.isPressing = isPressed;

	}

	private void OnClick(){

		click ();

	}
	
	private void Update () {
	
		if (isActive){

			updateControl();

			if (isPressing){
				pressingUpdate();
			}else{	
				notPressingUpdate();
			}
		}
	}

	protected virtual void updateControl(){}

	protected virtual void click(){}

	protected virtual void pressingUpdate(){
		
	}
	
	protected virtual void notPressingUpdate(){

	}

	public void reset(){

		isActive = false;
		isPressing = false;

		notPressingUpdate ();
		resetContinue ();
	}

	protected virtual void resetContinue(){
	}
}
