using UnityEngine;
using UnityEngine.UI;         //For accessing attributes of UI element like slider
using UnityEngine.SceneManagement;       //For changing scenes

public class loading_animation : MonoBehaviour {
	
	public Slider LoadingSlider;     //Reference to slider in inspector
	private string level;            //string to store level to be loaded

	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetString ("leveltoloadz");
		LoadingSlider.value = LoadingSlider.minValue;
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.2 per frame, not per second. From 0 it needs about 495 frames to reach 99, so
		// the slider's max must be at least 99.
		LoadingSlider.value += Time.timeScale*0.2f;     
		if (LoadingSlider.value >= 99.0f) 
		{
			SceneManager.LoadScene(level);
		}
	}
}
