using UnityEngine;

/// <summary>
/// What the controls ask of the vehicle. A value acts only while its control is held: a released
/// gas, brake or arrow gives 0.
/// </summary>
public class VehicleInput : Manager {

	public enum MotorType { USER_CONTROLLED, GAS_SLIDER, NON_STOP }

	public MotorType motorType = MotorType.GAS_SLIDER;

	public bool isButtonGasPressing;
	public bool isButtonBreakPressing;
	public bool isButtonLeftPressing;
	public bool isButtonRightPressing;

	public bool gearForward = true;

	public float motorEngine;
	public float handBrake;
	public float steerWheel;

	public void setMotorEngine(float value) { motorEngine = Mathf.Clamp01(value); }

	public void setHandBrake(float value) { handBrake = Mathf.Clamp01(value); }

	public void setSteerWheel(float value) { steerWheel = Mathf.Clamp(value, -1, 1); }

	public float getMotor()
	{
		if (motorType == MotorType.NON_STOP) return 1;
		return isButtonGasPressing ? motorEngine : 0;
	}

	public float getHandBrake()
	{
		return isButtonBreakPressing ? handBrake : 0;
	}

	/// <summary>
	/// The wheel turns back by itself; the arrows steer only while one is held.
	/// </summary>
	public float getSteer()
	{
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW && !isButtonLeftPressing && !isButtonRightPressing) return 0;
		return steerWheel;
	}

	public override void reset()
	{
		isButtonGasPressing = isButtonBreakPressing = isButtonLeftPressing = isButtonRightPressing = false;
		gearForward = true;
		motorEngine = handBrake = steerWheel = 0;
	}
}
