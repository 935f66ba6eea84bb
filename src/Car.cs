using UnityEngine;

/// <summary>
/// A car of the garage. Its motor, brake and steer stats (0 to 1) fill the garage bars, and when
/// it is the player's car in a running game it turns the vehicle input into force and turning.
/// </summary>
public class Car : MonoBehaviour {

	// force per unit of mass at full gas and a full motor stat
	public const float MOTOR_FORCE = 12f;
	public const float BRAKE_DRAG = 4f;
	public const float ROLL_DRAG = 0.3f;
	// degrees per second at full steer and a full steer stat
	public const float STEER_SPEED = 90f;

	// stuff /////////////////////////////////////////////////////////////

	public CarData.Cars carID;
	public int carCost;

	public float motor = 0.5f;
	public float brake = 0.5f;
	public float steer = 0.5f;

	public bool isCarLocked { get { return DataCenter.Instance.carData.getCarLockCondition(carID); } }

	/// <summary>
	/// Metres per second.
	/// </summary>
	public float speed { get { return GetComponent<Rigidbody>().velocity.magnitude; } }

	public float getMotorProgressBar() { return motor; }

	public float getBrakeProgressBar() { return brake; }

	public float getSteerProgressBar() { return steer; }

	public void placeAt(Transform start)
	{
		transform.position = start.position;
		transform.rotation = start.rotation;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
	}

	private void FixedUpdate()
	{
		if (Management.Instance.game.vehicleManagerAdapter.selectedVehicle != this) return;
		if (!Management.Instance.game.gameStartManager.isGameRunning) return;

		VehicleInput input = Management.Instance.gamePlay.vehicleInput;
		Rigidbody body = GetComponent<Rigidbody>();

		float direction = input.gearForward ? 1 : -1;
		body.AddForce(transform.forward * (input.getMotor() * motor * MOTOR_FORCE * direction * body.mass));
		body.drag = ROLL_DRAG + input.getHandBrake() * brake * BRAKE_DRAG;

		// Turning follows the forward speed, so a standing car does not turn and reverse turns the
		// other way.
		float forwardSpeed = Vector3.Dot(body.velocity, transform.forward);
		float turn = input.getSteer() * steer * STEER_SPEED * Time.deltaTime * Mathf.Clamp(forwardSpeed / 5f, -1, 1);
		body.MoveRotation(body.rotation * Quaternion.Euler(0, turn, 0));
		body.velocity = transform.forward * forwardSpeed;
	}
}
