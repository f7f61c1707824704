using UnityEngine;

public class AccelerometerInput : MonoBehaviour {
	
	public float speed = 10;
	
	// Update is called once per frame
	void Update () {
		// The phone's tilt moves the car sideways, whatever the frame rate.
		transform.Translate(Input.acceleration.x * speed * Time.deltaTime, 0, 0);
	}
}
