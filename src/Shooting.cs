/*
 * Fires a hitscan shot along the object's forward axis with sound, light, particles and a line,
 * which ShootSettings clears after effectsDisplayTime. Shoot casts the same ray twice. The first
 * cast, against the HeliZone layer, gives any HeliScript a fixed 10 regardless of damagePerShot.
 * The second, against the Testing layer, damages enemies and sets where the line ends. Both casts
 * can hit in one shot, and the second overwrites shootHit.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI; 
using UnityEngine.SocialPlatforms.GameCenter;
using Heyzap;
public class Shooting : MonoBehaviour {
	public Button button ;
	public int damagePerShot = 1;
	public float timeBetweenBullets = 0.15f;
	public float range = 100f;
	float timer;
	Ray shootRay;
	RaycastHit shootHit;
	int shootableMask ;
	int heliShootableMask ;
	public LineRenderer gunLine ;
	Light gunLight;
	ParticleSystem gunParticles;
	AudioSource gunAudio;
	float effectsDisplayTime = 0.2f;
	EnemyDamageEffect enemy ;
	// Use this for initialization
	void Awake () {
		shootableMask = LayerMask.GetMask ("Testing");
		heliShootableMask = LayerMask.GetMask ("HeliZone");
		gunLine = GetComponent <LineRenderer> ();
		gunLight = GetComponent<Light> ();
		gunParticles=GetComponent<ParticleSystem> ();
		gunAudio = GetComponent <AudioSource> ();
		

	}
	void Start () {
		
	}
	public void Update () {
	}
	public void ShootSettings() {
		Shoot ();
		// Invoke finds DisableEffects by its name string, so the two must stay in step.
		Invoke ("DisableEffects", effectsDisplayTime);
	}


	public void Shoot()
	{
		timer = 0f;
		
		gunAudio.Play();
		
		gunLight.enabled = true;
		
		
		gunParticles.Stop();
		gunParticles.Play();
		gunLine.enabled=true;
		
		gunLine.SetPosition(0,transform.position);
		
		shootRay.origin = transform.position;
		shootRay.direction = transform.forward;
		// A helicopter hit never shortens the line; only the Testing cast below sets its endpoint.
		if (Physics.Raycast(shootRay,out shootHit,range,heliShootableMask))
		
		{
			HeliScript heliScript = shootHit.collider.GetComponent <HeliScript>();
			
			if(heliScript != null)
			{

				heliScript.laserHeli (10f);
				Debug.Log("HelliDestroy");
			}
			
			
		}
		if (Physics.Raycast(shootRay,out shootHit,range,shootableMask))
			
		{
			gunLine.SetPosition(1, shootHit.point);
			EnemyScript enemyScript = shootHit.collider.GetComponent <EnemyScript>();
			
			
			EnemyDamageEffect enemy = shootHit.collider.GetComponent <EnemyDamageEffect>();
			TankDamageEffect tank = shootHit.collider.GetComponent <TankDamageEffect>();
			
			if(enemyScript != null)
			{
				
				enemyScript.DieEnemy (damagePerShot,shootHit.point);
			}
			if(enemy != null)
			{

				enemy.Burn (damagePerShot,shootHit.point);
			}
			if(tank != null)
			{

				tank.Burn (damagePerShot,shootHit.point);
			}
			
		}
		
		else
		{
			// With range 100, the line ends 100 units straight ahead of the muzzle.
			gunLine.SetPosition(1, shootRay.origin + shootRay.direction * range);
		}
		
		
	}
	
	public void DisableEffects(){
		gunLight.enabled = false;
		gunLine.enabled = false ;
		
		
	}
	
}
