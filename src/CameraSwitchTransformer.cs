using UnityEngine;

public class CameraSwitchTransformer : MonoBehaviour {

	public GameObject MainCamera;
	public GameObject CarCamera;
	private bool toggle;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnClick()
	{
		// toggle starts false, so the first click shows MainCamera and hides CarCamera.
		if (toggle == false)
		{
			MainCamera.SetActive(true);
			CarCamera.SetActive(false);
			toggle = true;
		}
		else
		{
			MainCamera.SetActive(false);
			CarCamera.SetActive(true);
			toggle = false;
		}
	}
}
