/*
 * Launches this object's Rigidbody when a collider tagged Foot enters its trigger while the
 * character is kicking. Update copies currentState from the CharacterScript on ch each frame, and
 * Start must find that script first.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
    
	private Rigidbody rigi;
	public Transform target;
	public GameObject Hand;
	public GameObject ch;
	private CharacterScript character;
	public float forward = 1000f;
	public float up = 2000f;
  	public float TechnicalThrowTime = 2f;
	public Megatron2AnimationStates robo;
	private Animator roboAnim;
	
	// Use this for initialization
	void Start () {
		rigi = GetComponent<Rigidbody> ();
		roboAnim = ch.GetComponent<Animator>();
		character = roboAnim.gameObject.GetComponent<CharacterScript>();
	}
	
	// Update is called once per frame
	void Update () {
		robo = character.currentState;
	}
     void OnTriggerEnter (Collider col) 
	{
		
        if (col.gameObject.tag == "Foot" && robo == Megatron2AnimationStates.Kick )		 
		{
		 rigi.AddForce(Vector3.up * up);
		 // Both pushes are added in the same physics step. With the defaults, the upward push is
		 // twice the forward one.
		 rigi.AddForce(target.forward * forward);
		}

    } 
}
