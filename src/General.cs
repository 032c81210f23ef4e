/*
 * Runs the in-game flow. On scene start it resets the static gameOver, levelComplete and nextlevel
 * flags and swaps the loading banner for a gameplay banner. Each frame it watches Escape and the
 * two outcome flags, which other scripts set. When a flag is up it relabels the result screen on
 * scene 13 and shows at most one interstitial, skipping ads when ADSUNLOCK is 1. The button
 * handlers route restart and main menu through loading scene 12 via LoadingScript.leveltoload.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using DoozyUI;
using admob;
using UnityEngine.Advertisements;
using StartApp;



public class General : MonoBehaviour {

	public GameObject quitPanel;

	/// <summary>
	/// Static, so they outlive scene loads; Start clears them.
	/// </summary>
	public static bool gameOver;
	public static bool levelComplete;

	public Text mainMenuLabel;
	public Text levelcompleteLabel;

	bool once;

	public static bool nextlevel;

	// Use this for initialization
	void Start () {

		nextlevel = false;


		gameOver = false;
		levelComplete = false;


		// Matches the "Loading" tag that LoadingScript shows, and LoadingScript in turn removes
		// "GamePlay".
		Admob.Instance().removeNativeBanner("Loading");

		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
			Admob.Instance().showNativeBannerRelative(new AdSize(320, 80), AdPosition.TOP_CENTER, 0, "YOUR_GAMEPLAY_NATIVE_AD_UNIT_ID", "GamePlay");
	}
	
	// Update is called once per frame
	void Update () {

			if (Input.GetKeyDown(KeyCode.Escape)){
				// Freezes the game behind the quit panel; QuitGameNo or Resume set the scale back
				// to 1.
				Time.timeScale = 0;
				quitPanel.SetActive(true);
			}

		AudioListener.volume = PlayerPrefs.GetFloat("SOUND");

		if (gameOver){

			if (Application.loadedLevel == 13){
				mainMenuLabel.text = "GARAGE";
				levelcompleteLabel.text = "GAMEOVER";
			}

			// Update runs every frame while the flag stays set; once limits this to a single
			// interstitial per scene, and none shows once ADSUNLOCK is 1. Providers are tried in
			// order, and StartApp is the last fallback.
			if (!once && PlayerPrefs.GetInt("ADSUNLOCK") != 1){
				if (HZInterstitialAd.IsAvailable()){
					HZInterstitialAd.Show();
					HZInterstitialAd.Fetch();
					once = true;
					
				}
				
				else if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					once = true;
				}

		 				
				else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					once = true;
				
				}
				

			}
		}

		if (levelComplete){

			if (Application.loadedLevel == 13){
				mainMenuLabel.text = "NEXT LEVEL";
				levelcompleteLabel.text = "LEVEL COMPLETE";
				MenuScript.check = true;
			}

			// Shares once with the game-over branch, so a scene shows one interstitial whichever
			// outcome comes first; this branch tries Admob before StartApp and does not try
			// Heyzap.
			if (!once && PlayerPrefs.GetInt("ADSUNLOCK") != 1){
				if (Admob.Instance().isInterstitialReady()){
					Admob.Instance().showInterstitial();
					Admob.Instance().loadInterstitial();
					once = true;
				}

		 				
				else {
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					once = true;
				
				}
				

			}
		}
	}

	/// <summary>
	/// Tries Unity Ads, then AppLovin, then Heyzap, and falls back to StartApp.
	/// </summary>
	public void PauseGame () {
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			if(Advertisement.IsReady())
			{
				Advertisement.Show();
			}
			
			else if (AppLovin.HasPreloadedInterstitial()){
				AppLovin.ShowInterstitial();
				AppLovin.PreloadInterstitial();
			}
			
			else if (HZInterstitialAd.IsAvailable()){
				HZInterstitialAd.Show();
				HZInterstitialAd.Fetch();
			}
	 				
			else {
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
			}
		}
	}

	public void RestartGame () {
		// Scene 12 reads leveltoload after its countdown, so a restart passes through the loading
		// scene and back into the current scene.
		LoadingScript.leveltoload = Application.loadedLevel;
		Application.LoadLevel(12);
	}

	public void MainMenu () {
		LoadingScript.leveltoload = 0;
		Application.LoadLevel(12);
	
	}

	public void Resume () {
		Time.timeScale = 1;
	}

		public void QuitGameYes () {
		Application.Quit();
	}

	public void QuitGameNo () {
		Time.timeScale = 1;
		quitPanel.SetActive(false);
	}
}
