using UnityEngine;

public class feedback : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs when this object's collider is clicked and opens the game's store page.
	/// </summary>
	public void OnMouseDown()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplegames.incredible_scorpion_mutualhero_policerobot_wars");
	}
}
