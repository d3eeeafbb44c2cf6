/*
 * Tracks this car's health on a 0 to 1 scale and lowers the HealthBar fill by each hit. A trigger
 * contact tagged EFoot knocks the Rigidbody up and along target.forward and costs 0.02; a Bullet
 * contact only costs 0.02. When health first reaches zero, the sound and particles play and
 * Controls are hidden. Three seconds later StopTime shows a Chartboost interstitial, freezes time
 * and shows Youlose. Shoots works separately: it shows the particle object for one second and
 * plays an animation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;         
using ChartboostSDK;

public class CarDamage : MonoBehaviour {

	/// <summary>
	/// Health starts at 1, the same scale as Image.fillAmount, so each hit can subtract the raw
	/// amount from both.
	/// </summary>
	private float startingHealth = 1;
	public AudioSource audi;
	public GameObject Youlose;
	public GameObject Controls;
	public Image HealthBar;
	
	private Animator anim1 ;
	private float attackDamage = 0.1f;
	private Vector3 hitpoint;
	private float currentHealth;
	private Rigidbody rigi;
	public Transform target;
	public float forward = 100000f;
	public float up = 200000f;
  	public float TechnicalThrowTime = 2f;
	private EnemyScript enemy;
	public Megatron2AnimationStates robo;
	public EnemyAnimationScript enem;
	private Animator roboAnim;
	private bool damaged;
	private bool isDead;
	private ParticleSystem par;
	public GameObject particle;
	
	void Awake()
	{
		currentHealth = startingHealth;        
	}
	
	
	// Use this for initialization
	void Start () {		
		anim1 = GetComponent<Animator>();
		par = GetComponent<ParticleSystem>();
		audi = GetComponent<AudioSource>();
		rigi = GetComponent<Rigidbody>();
	}
	
	public void Shoots()
	{
		particle.SetActive(true);
		StartCoroutine (stopParticle());
			anim1.Play ("Take 001 0");
	}
	
	IEnumerator stopParticle()
	{	
		yield return new WaitForSeconds (1f);
		particle.SetActive(false);
	}
	// Update is called once per frame
	void Update () {		
	}
	
		
	void OnTriggerEnter (Collider col) 
	{
        if (col.gameObject.tag == "EFoot")		 
		{
		 rigi.AddForce(Vector3.up * up);
		 rigi.AddForce(target.forward * forward);
			TakeDamage(0.02f, hitpoint);
		}
		
		if (col.gameObject.tag == "Bullet")		 
		{
			TakeDamage(0.02f, hitpoint);
		}
    } 
	
	 public void TakeDamage(float amount, Vector3 hitpoint)
    {
        damaged = true;
            currentHealth -= amount;          
		HealthBar.fillAmount -= amount;
        // isDead makes the death sequence run only once, even if more hits arrive.
        if (currentHealth <= 0 && !isDead)
        {
            isDead = true;
            audi.Play();
            par.Play( );           
			Controls.SetActive (false);
            Invoke ("StopTime",3);
            
        }
    }
	
	void StopTime ()
	{
		Chartboost.showInterstitial(CBLocation.Default);
		Time.timeScale = 0;
		Youlose.SetActive (true);
	}
}
