using UnityEngine;

public class SpeedCheck : MonoBehaviour {
	public Rotation1 rotate;
	public float vel;
	Rigidbody rigi ;
	// Use this for initialization
	void Start () {
		rigi = GetComponent<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		vel = rigi.velocity.magnitude ;
		// Spin only while moving faster than 1 unit per second; otherwise stop.
		if (vel >1) 
		{
			rotate.enabled=true;
		}
		else {
			rotate.enabled=false;
			
			
		}
	}
}
