using UnityEngine;

public class Rotation1 : MonoBehaviour {

	public float speed = 360f;

	// Update is called once per frame
	void Update () {
		// Spins about the x axis, speed degrees a second.
		transform.Rotate (speed * Time.deltaTime, 0, 0);
	}
}
