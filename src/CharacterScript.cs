/*
 * Drives the player robot. FixedUpdate reads ETCInput axes each physics step, passes the vertical
 * axis to the animator and pushes the Rigidbody. The keys x and space play the transform animation
 * or jump. The attack methods play an animation and record currentState; AddForce reads that state
 * to decide whether a foot contact counts as a kick. Damage comes from EPunch triggers and Bullet
 * collisions, and the bar fill drops by the same fraction of startingHealth. Death runs once: it
 * hides Controls, and three seconds later it shows an interstitial and YouLose and stops time.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

public class CharacterScript : MonoBehaviour {

    public Collider Child;
	public Collision child2;
	public AudioSource WalkkingSOund;
    
	public GameObject Controls;
	public GameObject YouLose;
	private Vector3 hitpoint;
    public float startingHealth = 100f; 

	public Image HealthBar;

    public float h;
    public float v;

    public float speed = 3f; 
    public float jumpForce = 1500f;
   

    private Rigidbody rigi;  
	private Vector3 Movement;
	private Vector3 moveDirection = Vector3.zero;
	private Vector3 forward = Vector3.zero;
     private Vector3 right = Vector3.zero;
	
	
	
	private Animator anim;
	private float attackDamage = 0.1f;
	
	
	
    public Megatron2AnimationStates currentState;
    public float currentHealth;
    

    private Vector3 lastPosition = Vector3.zero;
    private Vector3 moveDirection1 = Vector3.zero;
    
    public Slider healthSlider;

    public Animator EnemyAnimator;
    public EnemyAnimationScript enemy;
    private EnemyScript enemyScript;
    public GameObject en;
	private bool damaged;
	private bool isDead;
	
	
	
	
	private AudioSource audi;
	
	public float var;
	public float har;	
	
	public GameObject Water;
	private ParticleSystem par;
	
	
	public bool isGrounded;
	public GameObject leg;

	
    void Start ()
    {
        rigi = GetComponent<Rigidbody>();  
        anim= GetComponent<Animator>();
		EnemyAnimator = en.GetComponent<Animator>();
		enemyScript = EnemyAnimator.gameObject.GetComponent<EnemyScript>();
		audi = GetComponent<AudioSource>();
		par = GetComponent<ParticleSystem>();
		
		
    }	

	/// <summary>
	/// Health is set in Awake rather than Start, so currentHealth is ready before any Start method
	/// in the scene runs.
	/// </summary>
	void Awake()
	{
		currentHealth = startingHealth;        
	}

	
	void Update()
	{
		har = speed;       
        
        
	}
	
     void LateUpdate()
	 {
		
        
	 }

    void FixedUpdate () 
    {              
         h = ETCInput.GetAxis("Horizontal");
         v = ETCInput.GetAxis("Vertical");
         anim.SetFloat("Speed", v);
         anim.SetFloat("SpeedN", v);
         move(h, v);
     
        if (Input.GetKey ("x"))
        {
            anim.Play("Transform");
        }

        if (Input.GetKey ("c"))
        {
			Debug.Log("Jumping");
            JumpForce();
        }

        if (Input.GetKeyDown ("space"))
        {
            anim.SetBool("Jump", true);
            // GetKeyDown is true only on the frame of the press, so holding space adds the jump
            // force once.
            rigi.AddForce(transform.up * jumpForce);

        }
    }
    
    public void JumpForce()
    {
        moveDirection1.y = jumpForce;
        
    }

    public void KickAttack()
    {
            anim.Play("Kick");
            currentState = Megatron2AnimationStates.Kick;
    }

    public void PunchAttack()
    { 
            anim.Play("Punch");
            currentState = Megatron2AnimationStates.Punch;
    }

    public void Jump()
    { 
            anim.Play("JumpFirstHalf");
            currentState = Megatron2AnimationStates.Jump;
    }

    void move(float h, float v)
    {      
		Movement.Set (h,0, v);		
		// For example, h=1, v=0, deltaTime 0.02 and speed 3 give a force of (0.06, 0, 0) this
		// step.
		Movement = Movement * Time.deltaTime * speed ;
		rigi.AddForce(Movement);
	}
	
	void Animating(float h, float v)
	{
		anim.SetFloat("Speed", v);
	}

	public void TakeDamage(float amount, Vector3 hitpoint)
    {
        damaged = true;
            currentHealth -= amount;          
		// The fill is a fraction. With startingHealth 100 and attackDamage 0.1, each hit lowers
		// currentHealth by 0.1 and the fill by 0.001.
		HealthBar.fillAmount -= amount / startingHealth;
        if (currentHealth <= 0 && !isDead)
        {
            isDead = true;
            anim.Play("Death");           
			Controls.SetActive (false);
            Invoke ("Wait", 3f);
        }
    }

	void Wait()
	{
		Chartboost.showInterstitial(CBLocation.Default);
		YouLose.SetActive (true);
		Time.timeScale = 0;
	}
	
	void OnTriggerEnter (Collider col) 
	{
        // !isDead stops hit reactions and damage after death. The Water and Ground tags start and
        // stop the particle system whether or not the robot is alive.
        if (col.gameObject.tag == "EPunch" && !isDead)		 
		{
			anim.Play ("HitReaction");
			audi.Play();
			TakeDamage(attackDamage, hitpoint);
		}
		if (col.gameObject.tag == "Water")
		{
			par.Play();
		}
		if (col.gameObject.tag == "Ground")
		{
			par.Stop();
		}
    } 
	
	void OnCollisionEnter (Collision col) 
	{		
		
		if (col.gameObject.tag == "Bullet")		 
		{
			TakeDamage(attackDamage, hitpoint);
		}
		
    } 
	
	
}	
