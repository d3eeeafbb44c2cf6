/*
 * Runs the menu. Start resets timeScale, caches a Chartboost interstitial and starts Heyzap with
 * its incentivized ad and top banner. Clicks load Level_selection, or show a Heyzap interstitial
 * when one is ready and then load MainMenu.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using Heyzap;
using System ;

public class playgame : MonoBehaviour {
	private float time ;
	Guid myGUID = Guid.NewGuid();
	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, so a scene paused earlier would otherwise
		// leave this one frozen.
		Time.timeScale = 1f;
		ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZIncentivizedAd.Fetch();
		Heyzap.HZBannerAd.ShowWithOptions(new HZBannerShowOptions() {Position = "top"});
	}
	
	// Update is called once per frame
	void Update () {
		time = Time.realtimeSinceStartup;
		Debug.Log (time);
		if (time > 60f) {

		}

	}

	public void OnMouseDown()
	{
	
		Application.LoadLevel ("Level_selection");
	}

	public void LeaderBoard()
	{
		if(Social.localUser.authenticated)
		{
			Social.ShowLeaderboardUI();
		}
	}
	public void OnMouseDown2()
	{

		if(HZInterstitialAd.IsAvailable()){
	
			HZInterstitialAd.Show();}
		
		Application.LoadLevel("MainMenu");
	}
}
