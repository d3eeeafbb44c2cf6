/*
 * Fires one hitscan shot along the object's forward axis each time ShootSettings is called,
 * playing sound, light, particles and a line, then hiding the light and line after
 * effectsDisplayTime seconds. Shoot casts a ray against the Testing layer up to range. On a hit it
 * passes damagePerShot and the hit point to every EnemyScript, EnemyDamageEffect and
 * TankDamageEffect found on the struck collider, and ends the line there. Awake caches the
 * components Shoot uses, so it must run first.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI; 
using UnityEngine.SocialPlatforms.GameCenter;
using Heyzap;
public class Shoot2 : MonoBehaviour {
	public int damagePerShot = 1;
	public float timeBetweenBullets = 0.15f;
	public float range = 100f;
	float timer;
	Ray shootRay;
	RaycastHit shootHit;
	int shootableMask ;
	public LineRenderer gunLine ;
	Light gunLight;
	ParticleSystem gunParticles;
	AudioSource gunAudio;
	float effectsDisplayTime = 0.2f;
	EnemyDamageEffect enemy ;
	// Use this for initialization
	void Awake () {
		shootableMask = LayerMask.GetMask ("Testing");
		gunLine = GetComponent <LineRenderer> ();
		gunLight = GetComponent<Light> ();
		gunParticles=GetComponent<ParticleSystem> ();
		gunAudio = GetComponent <AudioSource> ();

		

	}
	void Start () {
		
	}
	void Update () {
		timer = timer + Time.deltaTime;
		
		
		
		
		
	}
	public void ShootSettings() {
		
		Shoot ();
		// Invoke looks DisableEffects up by its name string, so renaming that method silently
		// breaks the delayed hiding without a compile error.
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
		if (Physics.Raycast(shootRay,out shootHit,range,shootableMask))
			
		{
			EnemyScript enemyScript = shootHit.collider.GetComponent <EnemyScript>();
			
			
			EnemyDamageEffect enemy = shootHit.collider.GetComponent<EnemyDamageEffect> ();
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
			
			
			gunLine.SetPosition (1, shootHit.point);
			
		}
		
		else
		{
			gunLine.SetPosition(1, shootRay.origin + shootRay.direction * range);
		}
		
		
	}
	
	public void DisableEffects(){
		gunLight.enabled = false;
		gunLine.enabled = false ;
		
		
	}
	
}
