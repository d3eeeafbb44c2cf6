using UnityEngine;

public class EnemyDamageEffect : MonoBehaviour {

	public ParticleSystem burn;

	// The burn particles move to where the shot hit and play there.
	public void Burn (int damage, Vector3 hitpoint)
	{
		burn.transform.position = hitpoint;
		burn.Play ();
	}
}
