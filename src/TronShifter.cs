/*
 * Switches the player between a robot form and a bike form by turning groups of GameObjects on and
 * off and carrying the current position across. The Shift flag records which form is showing, and
 * onClick flips it. The change coroutine does the robot-to-bike half after a delay. flybike swaps
 * the first bike for a second one, and changeRobot turns that second bike back into the robot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TronShifter : MonoBehaviour
{
    public Animator anim;
    public GameObject Tron, Tron1;
    public GameObject flyjoystick, flyjoystick1;
    public GameObject TronBike,TronBike1;
    public GameObject TronBikeControls;
    public GameObject TronControls;
    public GameObject gameScenario;
    /// <summary>
    /// False while the robot is active and true while either bike is. flybike leaves it true, so
    /// changeRobot can follow it.
    /// </summary>
    bool Shift = false;
    public GameObject TronCamera, TronBikeCamera;
    Vector3 TronPosition, TronBikePosition;
    Vector3 pos = new Vector3(1f, 1f, 1f);
    Vector3 newpos = new Vector3(2.2f, 2.2f, 2.2f);
    public GameObject TronMissile;
    Vector3 ypos;
    public GameObject Canvs;
    Vector3 TronScale;
    bool scale = false;
    int count;

    // Start is called before the first frame update
    void Start()
    {

        // The offset drops the bike 15 units above the robot, e.g. a robot at (4,0,2) gives a bike
        // at (4,15,2).
        ypos = new Vector3(0f, 15f, 0f);
        TronScale=Tron.transform.localScale;
        Debug.Log(TronScale);
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    public void onClick()
    {
        if (Shift == false)
        {
            // The position is read before the robot is disabled, so the bike appears where the
            // robot stood.
            TronPosition = Tron.transform.position;
            Tron.SetActive(false);
            TronControls.SetActive(false);
            TronCamera.SetActive(false);
            TronMissile.SetActive(false);
            TronBike.transform.position = TronPosition + ypos;
            gameScenario.SetActive(true);
            TronBike.SetActive(true);
            TronBikeControls.SetActive(true);
            TronBikeCamera.SetActive(true);
            Shift = true;
        }
        else
        {
            TronBikePosition = TronBike.transform.position;
            Tron.SetActive(true);
            TronControls.SetActive(true);
            TronMissile.SetActive(true);
            TronCamera.SetActive(true);

            // The robot takes the bike's exact position, with no height offset.
            Tron.transform.position = TronBikePosition;
            TronBike.SetActive(false);
            TronBikeControls.SetActive(false);
            gameScenario.SetActive(false);
            if(TronBikeCamera.activeInHierarchy)
            {
                TronBikeCamera.SetActive(false);
            }
            Shift = false;
        }

    }
    IEnumerator change()
    {
        // After three seconds it repeats the robot-to-bike steps of onClick without checking Shift
        // first.
        yield return new WaitForSeconds(3f);
        TronPosition = Tron.transform.position;
        Tron.SetActive(false);
        TronControls.SetActive(false);
        TronCamera.SetActive(false);
        TronMissile.SetActive(false);
            TronBike.transform.position = TronPosition + ypos;
        gameScenario.SetActive(true);
        TronBike.SetActive(true);
        TronBikeControls.SetActive(true);
        TronBikeCamera.SetActive(true);
        Shift = true;
    }
    
    public void changeRobot()
    {
        // Nothing happens while the robot is already active.
        if (Shift == false)
        {
            
        }
        else
        {
            // The position comes from TronBike1, the bike that flybike enables, not TronBike.
            // TronBikeControls are left off, as flybike set them.
            TronBikePosition = TronBike1.transform.position;
            Tron.SetActive(true);
            TronControls.SetActive(true);
            TronMissile.SetActive(true);
            TronCamera.SetActive(true);

            Tron.transform.position = TronBikePosition;
             Canvs.SetActive(false);
            gameScenario.SetActive(false);
            TronBike1.SetActive(false);
            if(TronBikeCamera.activeInHierarchy)
            {
                TronBikeCamera.SetActive(false);
            }
            Shift = false;
        }

    }
    /// <summary>
    /// Neither TronBike1's position nor Shift is changed here.
    /// </summary>
    public void flybike()
    {
        TronBike.SetActive(false);
        TronBikeControls.SetActive(false);
        TronBike1.SetActive(true);
        Canvs.SetActive(true);
        
    }
}
