/*
 * Touch steering wheel. OnPress and OnDrag turn the touch angle around the wheel's screen centre
 * into a wheel angle clamped to plus or minus wheelAngleMax degrees. They rotate this transform to
 * match and send the negated angle, scaled to the range -1 to 1, to vehicleInput. After release,
 * updateControl turns the wheel back towards 0 at speedRotateBack degrees per second until isReset
 * is set. The screen centre is cached, and it is computed again one active second after a screen
 * resize or setUpBeforeRun.
 */
using UnityEngine;

public class VehicleSteerWheelInput : BtnVehicleControl {

	/// <summary>
	/// This becomes true once the wheel has returned to 0 after a release, which stops
	/// updateControl from calling resetWheel.
	/// </summary>
	private bool isReset = true;

	// references ////////////////////////////////////////////////////////
	
	public Camera camera;
	
	// stuff /////////////////////////////////////////////////////////////
	
	public float wheelAngleScaledToOne;
	public float wheelAngleMax = 500f;
	public float speedRotateBack = 1000;
	
	private Vector3 wheelCenter;
	private float wheelAngle;
	private float wheelNewAngle;
	private float wheelOldAngle;
	
	private bool isPressed;
	
	private bool isBugFixed;
	private float bugFixTimer;
	
	
	
	public UIWidget uiWidget;
	
	// mono methods ////////////////////////////////////////////////////
	
	
	private void Awake () {
		
		UICamera.onScreenResize += positionChanged;
	}
	
	private void OnDestroy () {
		
		UICamera.onScreenResize -= positionChanged;
	}
	
	protected override void updateControl () {

		//reset wheel back if it's not pressed
		if ( ! isPressed && ! isReset ) {

			resetWheel();
		}
		
		
		//bug fix because positions are not updated instantly if
		//screen is cropped from top
		if ( ! isBugFixed ) {

			bugFixTimer += Time.deltaTime;

			// The timer only counts while the control is active, because updateControl runs from
			// Update only when isActive is set.
			if ( bugFixTimer > 1 ) {

				isBugFixed = true;

				bugFixTimer = 0;

				setWheelWidget();
			}
		}
	}


	
	public void setWheelWidget () {
		
		// Stores the widget's centre in screen pixels so that it can be compared directly with
		// UICamera.lastTouchPosition.
		wheelCenter = camera.WorldToScreenPoint(uiWidget.worldCenter);
		
	}
	
	/// <summary>
	/// Called on every NGUI screen resize. Clearing isBugFixed makes updateControl compute the
	/// centre again a second later.
	/// </summary>
	public void positionChanged () {
		
		isBugFixed = false;
	}
	
	private void OnPress ( bool isPressed ) {
		this.isPressed = isPressed;
		// Vector2.Angle returns an unsigned angle from 0 to 180 measured from straight up, so
		// OnDrag uses the side of the touch to give the change its sign.
		wheelOldAngle = Vector2.Angle(Vector2.up, new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y, 0));
		isReset = false;
		updateWheel ();
	}

	private void updateWheel ( ) {

		Management.Instance.gamePlay.vehicleInput.setSteerWheel ( wheelAngleScaledToOne );

	}
	
	private void OnDrag ( Vector2 delta ) {
		
		wheelNewAngle = Vector2.Angle(Vector2.up, new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y, 0));
		
		// Because the angle has no sign, the change is negated on the right half. For example, a
		// touch on the right that moves from 30 to 40 degrees changes wheelAngle by -10.
		if(UICamera.lastTouchPosition.x > wheelCenter.x){
			wheelAngle -= wheelNewAngle - wheelOldAngle;
		}else{
			wheelAngle += wheelNewAngle - wheelOldAngle;
		}
		
		if ( wheelAngle > wheelAngleMax ) {
			wheelAngle = wheelAngleMax;
		} else if ( wheelAngle < -wheelAngleMax ) {
			wheelAngle = -wheelAngleMax;
		}
		
		wheelOldAngle = wheelNewAngle;
				
		transform.rotation = Quaternion.Euler( 0, 0, wheelAngle);
		
		if (wheelAngle != 0){
			// The angle is negated and scaled. For example, a wheelAngle of -250 with a maximum of
			// 500 sends 0.5 to the steering.
			wheelAngleScaledToOne = -wheelAngle/wheelAngleMax;
		}else{
			wheelAngleScaledToOne = 0;
		}

		updateWheel ();
	}

	private void resetWheel () {
		
		if ( ! Mathf.Approximately(0,wheelAngle)){

			// The rotation and the scaled value use the angle from before this frame's step is
			// applied.
			transform.rotation = Quaternion.Euler( 0, 0, wheelAngle);

			if (wheelAngle != 0){
				wheelAngleScaledToOne = -wheelAngle/wheelAngleMax;
			}else{
				wheelAngleScaledToOne = 0;
			}

			// At the default speed of 1000 and about 0.016 s per frame, one step is about 16
			// degrees. When the step is larger than the remaining angle, the angle becomes 0 and
			// the method returns before updateWheel. The next frame then takes the else branch,
			// which sends 0 and sets isReset.
			float tentativeStep = speedRotateBack * Time.deltaTime;

			if ( Mathf.Abs(tentativeStep) > Mathf.Abs(wheelAngle) ){
				wheelAngle = 0;
				return;
			}else{

				if (wheelAngle > 0){
					wheelAngle -= tentativeStep;
				}else{
					wheelAngle += tentativeStep;
				}
			}
			

		} else {

			wheelAngle = 0;
			
			wheelAngleScaledToOne = 0;

			transform.rotation = Quaternion.Euler( 0, 0, wheelAngle );
			
			if (wheelAngle != 0){
				wheelAngleScaledToOne = -wheelAngle/wheelAngleMax;
			}else{
				wheelAngleScaledToOne = 0;
			}

			isReset = true;

		}
		
		updateWheel ();
	}


	

	
	/// <summary>
	/// Computes the centre right away, whereas setUpBeforeRun only schedules the delayed recompute.
	/// </summary>
	public override void setUpInitials (){

		setWheelWidget ();

	}

	public override void setUpBeforeRun (){

		bugFixTimer = 0;
		isBugFixed = false;

	}

	/// <summary>
	/// This leaves isReset false, so the first active frame after a reset runs resetWheel once.
	/// That call finds the angle at 0, straightens the transform, sends 0 and sets isReset.
	/// </summary>
	protected override void resetContinue (){

		wheelAngleScaledToOne = 0;
		wheelAngle = 0;
		wheelOldAngle = 0;
		isReset = false;
		isPressed = false;
		isBugFixed = false;
		bugFixTimer = 0;

	}

	private void log ( string info ) {

	}

}
