using UnityEngine;

public class TankDamageEffect : MonoBehaviour {

	public float health = 100f;
	private ParticleSystem par;

	// Use this for initialization
	void Start () {
		par = GetComponent<ParticleSystem> ();
	}

	// At zero the tank explodes and is gone 2 seconds later.
	public void Burn (int damage, Vector3 hitpoint)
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
