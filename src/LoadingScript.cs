/*
 * Shows a loading screen for about four seconds, then loads the scene index that another script
 * left in the static leveltoload, which starts at scene 0.
 */
using UnityEngine;
using StartApp;
using admob;

public class LoadingScript : MonoBehaviour {

	float timer = 4;

	// Use this for initialization
	public static int leveltoload = 0;
	void Start () {
		// Pause and quit set the time scale to 0; resetting it keeps the countdown, which uses
		// Time.deltaTime, running.
		Time.timeScale = 1;

		Admob.Instance().removeNativeBanner("GamePlay");


		
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			if (Admob.Instance().isInterstitialReady()){
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}

	 				
			else {
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
			}

		Admob.Instance().showNativeBannerRelative(new AdSize(640, 320), AdPosition.TOP_CENTER, 0, "YOUR_LOADING_NATIVE_AD_UNIT_ID", "Loading");
		}


		}
	// Update is called once per frame
	void Update () {
		if (timer >= 0){
			timer -= Time.deltaTime;
		}

		if (timer <= 0){
			Application.LoadLevel(leveltoload);
		}
	}
}
