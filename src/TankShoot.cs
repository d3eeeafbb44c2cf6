/*
 * Each frame, measures the distance to the object tagged "ShootPoint". Within 70 units it halts
 * the NavMeshAgent and, when the cooldown allows, turns toward the target and fires a bullet; from
 * 70 on, the agent moves again.
 */
using UnityEngine;

public class TankShoot : MonoBehaviour
{
    float timer;
    public GameObject Megatron;
    float distance;
    public UnityEngine.AI.NavMeshAgent nav;
    public GameObject bullet;
    public float shootspeed;
    public float timeBetweenBullets = 0.15f;

    void Start()
    {


    }
    void Update()
    {
        timer += Time.deltaTime;
        Megatron = GameObject.FindGameObjectWithTag("ShootPoint");
        distance = Vector3.Distance(transform.position, Megatron.transform.position);
        Shoot();
    }
    void Shoot()
    {
        if (distance < 70)
        {


            nav.enabled = false;
        }
        // The timeScale check blocks firing while the game is paused.
        if (distance < 70 && Megatron.activeInHierarchy && timer >= timeBetweenBullets && Time.timeScale != 0)
        {
           
            
            transform.LookAt(Megatron.transform);
            tankShoot();
        }

         

       // Re-enabled once the robot is 70 or more away, so the agent stays stopped while in range.
       if (distance >= 70) nav.enabled = true;
    }

    void tankShoot()
    {
        
            // Zeroing the timer restarts the cooldown, so the next shot waits timeBetweenBullets
            // seconds.
            timer = 0f;
        
        var bullet2 = Instantiate(bullet, transform.position, transform.rotation);
        // The bullet is pushed along the tank's forward axis, which LookAt has already aimed at
        // the target.
        bullet2.GetComponent<Rigidbody>().AddForce(transform.forward * shootspeed);
        bullet2.transform.LookAt(Megatron.transform);
    }
}
