using UnityEngine;

// The enemy's animation script; the robot and the car only hold it.
public class EnemyAnimationScript : MonoBehaviour {
}
