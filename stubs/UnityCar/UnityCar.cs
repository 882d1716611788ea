// Stand-in for the UnityCar package (CarController, Drivetrain, Arcader). No physics: the controller
// asks its subclass for the inputs each frame and hands them to the drivetrain; rpm and speed are
// set from outside (the host's `set`), as the physics would.
using UnityEngine;

public abstract class CarController : MonoBehaviour
{
	protected Drivetrain drivetrain;
	public bool smoothInput = true;
	public bool steerAssistance = true;
	public bool TCS = true;
	public bool ESP = true;

	// the inputs of the last frame
	public float throttle, brake, steering, handbrake;

	protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput,
		out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

	void Start()
	{
		drivetrain = GetComponent<Drivetrain>();
	}

	void Update()
	{
		GetInput(out throttle, out brake, out steering, out handbrake, out float clutch, out bool partida, out int marcha);
		drivetrain.throttle = throttle;
		drivetrain.gear = marcha;
	}
}

public class Drivetrain : MonoBehaviour
{
	// gear 0 is reverse, 1 neutral, 2 the first
	public int gear = 2;
	public int first = 2;
	public int neutral = 1;
	public float[] gearRatios = { -3f, 0f, 3f, 2f, 1.5f, 1.2f, 1f };
	public bool automatic = true;
	public float rpm;
	public float maxRPM = 8000f;
	// m/s
	public float velo;
	public float throttle;
}

// arcade handling assist: the scripts switch it on and off
public class Arcader : MonoBehaviour { }
