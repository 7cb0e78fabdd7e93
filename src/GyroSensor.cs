using UnityEngine;

public class GyroSensor : MonoBehaviour {

	public float gyropower;

	// Use this for initialization
	void Start () {
		Input.gyro.enabled = true;
		
	}
	
	// Update is called once per frame
	void Update () {

		// Uses the accelerometer's sideways tilt, roughly -1 to 1 when held flat, not the gyro
		// value it enabled.
		gyropower = Input.acceleration.x;

	
	}
}
