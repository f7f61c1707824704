using UnityEngine;

public class NewDriving : MonoBehaviour {
	
	public float speed = 10;
	public float step = 5;
	
	// Update is called once per frame
	void Update () {
		// A tap on the screen raises the speed by one step.
		if (Input.GetMouseButtonDown(0)) {
			speed += step;
		}
		// The car is driven forward along z at its speed; x and y are kept.
		Vector3 v = rigidbody.velocity;
		rigidbody.velocity = new Vector3(v.x, v.y, speed);
	}
	
	public void forceStop () {
		speed = 0;
		rigidbody.velocity = Vector3.zero;
	}
}
