using UnityEngine;

public class HeliScript : MonoBehaviour {

	public float health = 100f;
	private ParticleSystem par;

	// Use this for initialization
	void Start () {
		par = GetComponent<ParticleSystem> ();
	}

	// A laser hit; at zero the helicopter explodes and is gone 2 seconds later.
	public void laserHeli (float damage)
	{
		health -= damage;
		if (health <= 0)
		{
			par.Play ();
			Invoke ("Gone", 2);
		}
	}

	void Gone ()
	{
		gameObject.SetActive (false);
	}
}
