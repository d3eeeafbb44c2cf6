using UnityEngine;

public class CarSpawn : MonoBehaviour {	
	public GameObject car;  
	public Transform[] spawnPoints;  
	public float spawnTime = 3f;

	// Use this for initialization
	void Start () {
		// The first car comes after spawnTime seconds, then one every spawnTime.
		InvokeRepeating("Spawn", spawnTime, spawnTime);	
	}
	
	// Update is called once per frame
	void Update () {		
	}
	
	void Spawn()
	{		
		// The integer max is exclusive, so spawnPoints must hold at least one point.
		int spawnPointIndex = Random.Range(0, spawnPoints.Length);
		Instantiate(car, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);	
	}
}
