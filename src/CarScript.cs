using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ChartboostSDK;

public class CarScript : MonoBehaviour {
	
	 public Image HealthBar;
    public GameObject youLose;

	private float health = 100f;
	private float cur_health;
	private float passingHealth;
	private bool isDead;

	// VARIABLE ENDS

	/*The Range of variable passingHealth is 0 to 1, 
	 The Max Range of health is max declared Health n this script
	*/

	private ParticleSystem par;
	// Use this for initialization	
	void Start () {
		cur_health = health;		
		par = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void CarDamage(float amount, Vector3 hitpoint)
	{
		cur_health -= amount;
		// Ratio of current to max health. For example, 25 damage from 100 gives 0.75.
		float passingHealth = cur_health / health; // Dividing the current health with 	the max health to have a passing health of (0-1) to the HealthBarControl 		functions
		
		Debug.Log (passingHealth);
		 
		// Checks the ratio rather than raw health, so any value at or below zero counts as death.
		// The bar is still updated afterwards.
		if(passingHealth <= 0f && !isDead)		//Death if passingHealth reaches 0
		{
			isDead = true;
			Chartboost.showInterstitial (CBLocation.Default);
			par.Play();
			youLose.SetActive(true);
		}
		
		HealthBarControl(passingHealth);	// Bringing the Passing value into the 		HealthbarControl Function
	}

	public void HealthBarControl(float myHealth)
	{
		HealthBar.fillAmount = myHealth;
	}
}
