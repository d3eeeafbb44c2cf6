using UnityEngine;

public class moreapps : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs when this object's collider is clicked and opens the developer's store listing.
	/// </summary>
	public void OnMouseDown()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Games");
	}
}
