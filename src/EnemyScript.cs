using UnityEngine;

public class EnemyScript : MonoBehaviour {

	public float health = 100f;
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// A shot takes its damage off; at zero the enemy dies and is gone 3 seconds later.
	public void DieEnemy (int damage, Vector3 hitpoint)
	{
		health -= damage;
		if (health <= 0)
		{
			anim.Play ("Death");
			Invoke ("Gone", 3);
		}
	}

	void Gone ()
	{
		gameObject.SetActive (false);
	}
}
