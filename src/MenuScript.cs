/*
 * Runs the main menu of a traffic racing game: moving between panels, the car garage, cosmetic and
 * performance purchases, environment and challenge unlocks, and a daily bonus, all kept in
 * PlayerPrefs. Start restores the last confirmed car, seeds first-run keys and starts the ad SDKs.
 * Update then re-reads PlayerPrefs every frame to refresh labels, lock icons and the bonus check,
 * so a key written by any button shows on the next frame with no extra wiring. Most button
 * handlers play a TweenAlpha or TweenPosition forward on the panel being opened and in reverse on
 * the panel being left. The static carcounter (1 to 20) is the shared cursor that every garage,
 * customize, upgrade and unlock handler uses for its PlayerPrefs key names and its cars[] lookups.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;
using Heyzap;
using System;
using System.Globalization;


public class MenuScript : MonoBehaviour {
	/// <summary>
	/// One-based index of the car shown in the garage, 1 to 20. It indexes cars[] directly, so
	/// cars[0] is never shown and the array needs at least 21 entries. Start derives it from the
	/// saved 0-based LASTSELECTEDCAR plus one. Because it is static, it keeps its value across
	/// scene loads within one run.
	/// </summary>
	public static int carcounter = 1;
	/// <summary>
	/// One of five static category flags, with spoiler, hood, neon and rim. Each customize category
	/// method sets its own flag true and the other four false. This flag alone starts true before
	/// any category has been opened.
	/// </summary>
	public static bool color=true;
	public UISlider soundBar;
	public UIPanel mainPanel;
	public UIPanel carsSelectionPanel;
	public UIPanel envSelectionPanel;
	public UIPanel modeSelection;
	public UIPanel trafficModeSelection;
	public UIPanel gameModeSelection;
	public UIPanel challangesSelection;
	public UIPanel speedChallanges;
	public UIPanel distanceChallanges;
	public UIPanel overtakeChallanges;
	public UIPanel scoreChallanges;
	/// <summary>
	/// Lock icons for challenge levels 2 to 10 of each kind. CheckLocks maps level n to index n -
	/// 2, so each of these arrays needs at least nine entries. Level 1 has no icon because it is
	/// never locked.
	/// </summary>
	public UISprite[] speedLocks;
	public UISprite[] distanceLocks;
	public UISprite[] overtakedLocks;
	public UISprite[] scoreLocks;
	public UISprite getFreeCashPanel;
	public UISprite day1;
	public UISprite day2;
	public UISprite day3;
	public UISprite day4;
	public UISprite day5;
	public UISprite day6;
	public UISprite firstTimeCashSprite;
	public UISprite dailyBonusPanel;
	public UISprite lockSprite;
	public UISprite spoilersSprite;
	public UISprite hoodsSprite; 	
	public UISprite neonsSprite;
	public UISprite rimsSprite;
	public UISprite colorsSprite;
	public UISprite engineUpgradeSprite;
	public UISprite suspensionUpgradeSprite;
	public UISprite brakesUpgradeSprite;
	public UISprite quitgamePanel;
	public UISprite customizeSprite;
	public UISprite upgradesSprite;
	public UISprite purchaseCashSprite;
	public UISprite settingsSprite;
	public UISprite speedFillBar;
	public UISprite handlingFillBar;
	public UISprite brakesFillBar;
	public UILabel car5label;
	public UILabel cannotApplyColor;
	public UILabel bestScoreOneWay;
	public UILabel bestScoreTwoWay;
	public UILabel bestScoreTimeTrail;
	public UILabel currencyEnv;	
	public UILabel customizePriceLabel;
	public UILabel errorMessage;
	public UILabel carNameLabel;
	public UILabel carPriceLabel;
	public UILabel currencyLabel;	
	/// <summary>
	/// Lock overlays for environments 2 to 10. RemoveLocks deactivates envLocks[n - 2] once ENVn is
	/// 1. Environment 1 has no entry because it never needs a purchase.
	/// </summary>
	public GameObject[] envLocks;
	public GameObject sceneManager;
	public GameObject unlockButton;
	public GameObject buyCustomizeButton;
	/// <summary>
	/// Garage display models, indexed by carcounter from 1 to 20. Each one must carry a
	/// MainMenuCarScript, because the upgrade values and part arrays read and written by the
	/// handlers live on that component.
	/// </summary>
	public GameObject[] cars;
	public GameObject maincamera;
	public GameObject carSelectionCamera;
	public GameObject removeADS;

	/// <summary>
	/// Toggle state for the upgrade panel. UpgradeCarButton plays the panel forward when this is
	/// false and in reverse when it is true, then flips it.
	/// </summary>
	private bool upgradeBool;
	/// <summary>
	/// Toggle state for the customize panel, used by CustomizeCarButton the same way upgradeBool is
	/// used for the upgrade panel.
	/// </summary>
	private bool customizeBool;
	private bool heyzaponce;

	public static bool spoiler;
	public static bool hood;
	public static bool neon;
	public static bool rim;
	/// <summary>
	/// Zero-based counterpart of carcounter (carcounter - 1). SelectCarButton writes it and saves
	/// it as LASTSELECTEDCAR when a car is confirmed.
	/// </summary>
	public static int selectedCar;
	/// <summary>
	/// Item numbers, 1 to 10, of the last unowned spoiler, hood, neon, rim and color that was
	/// tapped. CustomizeBuyButton reads them to build the ownership key, and stores the per-car
	/// selection as the number minus one. They start at 0 and change only when an unowned item is
	/// picked.
	/// </summary>
	private int spoilerNumber;
	private int hoodNumber;
	private int neonNumber;
	private int rimNumber;
	private int colorNumber;
    /// <summary>
    /// Seconds left before the visible error label is hidden. It starts at 2, counts down in Update
    /// and is set back to 2 when it reaches zero. errorMessage and cannotApplyColor both count down
    /// this one field.
    /// </summary>
    private float errortimer=2;
    /// <summary>
    /// When this is true at Start, the menu opens on the challenge list instead of the main panel.
    /// Start clears it, so only one load is affected. It is static, so code elsewhere can set it
    /// before this scene loads.
    /// </summary>
    public static bool check;

	void Start(){
		// Time.timeScale persists across scene loads, so it is reset to 1 here. This keeps
		// time-scaled work, including the Time.deltaTime countdown in Update, running at normal
		// speed whatever value it had before.
		Time.timeScale = 1;
		if (check==true) {
			mainPanel.GetComponent<TweenAlpha>().PlayReverse();
			challangesSelection.GetComponent<TweenAlpha>().PlayForward();
			check=false;
		}
		// The saved car index is 0-based. For example, a stored 4 gives selectedCar 4 and
		// carcounter 5. Without the key, both point at the first car.
		if (PlayerPrefs.HasKey ("LASTSELECTEDCAR")) {
			selectedCar = PlayerPrefs.GetInt ("LASTSELECTEDCAR");
			carcounter = selectedCar + 1;
		} else {
			selectedCar = 0;
			carcounter = 1;
		}
		// A missing key reads as 0, so a fresh install slides in the first-time cash panel.
		// ClaimCashButton sets FIRSTTIME to 1 so the panel is not offered again.
		if (PlayerPrefs.GetInt ("FIRSTTIME") != 1) {
			firstTimeCashSprite.GetComponent<TweenPosition> ().PlayForward ();
		} 
		// One-time seeding, guarded by UPGRADES so later launches keep the levels already bought.
		// Every speed, handling and brake level for cars 1 to 20 starts at 1. The upgrade handlers
		// switch on these keys with cases 1 to 4, so an unseeded key would read 0, match no case,
		// and block every purchase.
		if (PlayerPrefs.GetInt ("UPGRADES") != 1) {
			PlayerPrefs.SetInt ("UPGRADES", 1);
			for (int i=1; i<21; i++) {
				PlayerPrefs.SetInt ("CAR"+i.ToString()+"SPEEDLEVEL",	1);
				PlayerPrefs.SetInt ("CAR"+i.ToString()+"HANDLINGLEVEL",	1);
				PlayerPrefs.SetInt ("CAR"+i.ToString()+"BRAKELEVEL",	1);					
			}	
		}
		// Car 1 is marked owned on every launch. SelectCarButton therefore always accepts it, and
		// neither UnlockCarButton nor Update's price card has a locked state for it.
		PlayerPrefs.SetInt ("CAR1",1);
			// Quality level 0 is the first entry in the project's quality settings list.
			QualitySettings.SetQualityLevel(0);
			
			
			
			// The ad networks are set up each time this scene starts. The interstitials requested
			// here are the ones the back buttons show later, and each network is asked to preload
			// before anything is shown.
			Admob.Instance ().removeNativeBanner ("Loading");
			Admob.Instance().initAdmob(@"YOUR_ADMOB_BANNER_ID", @"YOUR_ADMOB_INTERSTITIAL_ID");
			Admob.Instance ().loadInterstitial ();
			//Startapp
			StartApp.StartAppWrapper.init ();
			StartApp.StartAppWrapper.loadAd ();
		
		//hyzaps
			HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
			// Both the incentivized ad and the plain interstitial are fetched here, before any
			// request to show them.
			HZIncentivizedAd.Fetch ();
			HZInterstitialAd.Fetch ();
		
			//UnityAds
			UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
			//AppLovin
			AppLovin.InitializeSdk();
			AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
			AppLovin.PreloadInterstitial ();
		// ADSUNLOCK set to 1 turns off the launch splash ad. The same flag gates every
		// interstitial the back buttons show, and Update uses it to hide the remove-ads button.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			StartApp.StartAppWrapper.showSplash ();
		}	
		
		
	}
	
	void Update(){
		// Each frame this re-reads state instead of reacting to events: the bonus date check,
		// environment and challenge lock icons, best scores, currency and the garage car card. Any
		// handler that changes a key therefore only needs to write it.
		dayCheck ();
		RemoveLocks ();
		CheckLocks();
		
		// The extra car 5 label appears only while car 5 is on screen and not yet owned. Every
		// other car, and an owned car 5, hides it.
		if (carcounter == 5) {
			if(PlayerPrefs.GetInt ("CAR5")!=1){			
					car5label.enabled=true;
			}else{car5label.enabled=false;}}else{car5label.enabled=false;}
		// Once ads are unlocked the remove-ads button is deactivated. Nothing in this class
		// activates it again.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {
			removeADS.SetActive(false);
		}

		// Best scores are read from these keys every frame, and a missing key shows 0. The time
		// trail label reads the TimeAttack key.
		bestScoreOneWay.text = PlayerPrefs.GetInt ("bestScoreOneWay").ToString();
		bestScoreTwoWay.text = PlayerPrefs.GetInt ("bestScoreTwoWay").ToString();
		bestScoreTimeTrail.text = PlayerPrefs.GetInt ("bestScoreTimeAttack").ToString();
		// GetKey is true on every frame the key is held, so the quit panel's forward tween is
		// replayed on each of those frames. On mobile devices, Unity reports the back button as
		// Escape.
		if (Input.GetKey (KeyCode.Escape))
		{
			quitgamePanel.GetComponent<TweenPosition>().PlayForward();			
		}
		
		// With errortimer at 2 and about 60 frames per second, the label disappears after roughly
		// 120 frames. The timer is then set back to 2 for the next message.
		if (errorMessage.enabled == true) {
			if (errortimer >= 0) {
				errortimer -= Time.deltaTime;			
			}		
			if (errortimer <= 0) {
				errortimer = 2;
				errorMessage.enabled = false;
			}		
		}
        // This countdown shares errortimer with the block above. If both labels are visible at
        // once, each frame subtracts deltaTime twice from the same field.
        if (cannotApplyColor.enabled == true) {
            if (errortimer >= 0) {
                errortimer -= Time.deltaTime;
            }
            if (errortimer <= 0) {
                errortimer = 2;
                cannotApplyColor.enabled = false;
            }
        }
		
		// The slider is the source of truth. Its value is written to SOUND and applied to the
		// global AudioListener volume every frame, so moving it takes effect at once. A value of 0
		// mutes all audio.
		PlayerPrefs.SetFloat ("SOUND", soundBar.value);
		AudioListener.volume = soundBar.value;
		// Both currency labels show the same Currency key. A missing key shows $ 0.
		currencyLabel.text = "$ "+PlayerPrefs.GetInt ("Currency").ToString ();
		currencyEnv.text = "$ " + PlayerPrefs.GetInt ("Currency").ToString ();
		// Builds the garage card for carcounter: the name, and, for unowned cars 2 to 20, the
		// price text, the unlock button and the lock icon. The price here is display text only;
		// the amount actually charged is in UnlockCarButton, so the two must be changed together.
		// A carcounter outside 1 to 20 matches no case and leaves the card as it was.
		switch (carcounter) {
		// Car 1 never shows a price, an unlock button or a lock, because Start marks it owned on
		// every launch.
		case 1:
			carNameLabel.text = "SUBARU IDK";
			carPriceLabel.text = string.Empty;
			unlockButton.SetActive(false);
			lockSprite.enabled=false;
			break;
		case 2:
			carNameLabel.text = "DODGE V8";
			// A car counts as owned only when CARn is exactly 1. UnlockCarButton writes that
			// value, and on the next frame this branch switches the card to its owned state.
			if(PlayerPrefs.GetInt ("CAR2")!=1){
				carPriceLabel.text = "$ 3,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				carPriceLabel.text = string.Empty;
				lockSprite.enabled=false;
			}
			break;
		case 3:
			carNameLabel.text = "AUDI M6";
			if(PlayerPrefs.GetInt ("CAR3")!=1){
				carPriceLabel.text = "$ 3,500";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 4:
			carNameLabel.text = "PORCHE JX7";
			if(PlayerPrefs.GetInt ("CAR4")!=1){
				carPriceLabel.text = "$ 4,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 5:
			carNameLabel.text = "INFINITY MARK-II";
			if(PlayerPrefs.GetInt ("CAR5")!=1){
				carPriceLabel.text = "$ 4,200";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 6:
			carNameLabel.text = "ASTON MARTIN G6";
			if(PlayerPrefs.GetInt ("CAR6")!=1){
				carPriceLabel.text = "$ 4,600";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 7:
			carNameLabel.text = "PEUGEOT GTR";
			if(PlayerPrefs.GetInt ("CAR7")!=1){
				carPriceLabel.text = "$ 5,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 8:
			carNameLabel.text = "RENAULT LPF";
			if(PlayerPrefs.GetInt ("CAR8")!=1){
				carPriceLabel.text = "$ 6,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 9:
			carNameLabel.text = "BENTLEY JXR";
			if(PlayerPrefs.GetInt ("CAR9")!=1){
				carPriceLabel.text = "$ 8,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 10:
			carNameLabel.text = "JAGUAR J-SE";
			if(PlayerPrefs.GetInt ("CAR10")!=1){
				carPriceLabel.text = "$ 10,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 11:
			carNameLabel.text = "CHEVROLET GHY";
			if(PlayerPrefs.GetInt ("CAR11")!=1){
				carPriceLabel.text = "$ 12,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 12:
			carNameLabel.text = "CRYSTLER DNE";
			if(PlayerPrefs.GetInt ("CAR12")!=1){
				carPriceLabel.text = "$ 13,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 13:
			carNameLabel.text = "BMW G90";
			if(PlayerPrefs.GetInt ("CAR13")!=1){
				carPriceLabel.text = "$ 13,500";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 14:
			carNameLabel.text = "OPEL MX2500";
			if(PlayerPrefs.GetInt ("CAR14")!=1){
				carPriceLabel.text = "$ 14,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 15:
			carNameLabel.text = "MINICA DF";
			if(PlayerPrefs.GetInt ("CAR15")!=1){
				carPriceLabel.text = "$ 14,200";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 16:
			carNameLabel.text = "TOYOTA JLF";
			if(PlayerPrefs.GetInt ("CAR16")!=1){
				carPriceLabel.text = "$ 14,600";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 17:
			carNameLabel.text = "ROVER MX12";
			if(PlayerPrefs.GetInt ("CAR17")!=1){
				carPriceLabel.text = "$ 15,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 18:
			carNameLabel.text = "CAPRICE CLASSIC";
			if(PlayerPrefs.GetInt ("CAR18")!=1){
				carPriceLabel.text = "$ 16,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 19:
			carNameLabel.text = "IMAPAL B10";
			if(PlayerPrefs.GetInt ("CAR19")!=1){
				carPriceLabel.text = "$ 18,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;
		case 20:
			carNameLabel.text = "JUPITER MARS";
			if(PlayerPrefs.GetInt ("CAR20")!=1){
				carPriceLabel.text = "$ 20,000";
				unlockButton.SetActive(true);
				lockSprite.enabled=true;
			}else{
				unlockButton.SetActive(false);
				lockSprite.enabled=false;
				carPriceLabel.text = string.Empty;
			}
			break;

		}
	}
	/// <summary>
	/// Opens the fixed policy link through Application.OpenURL.
	/// </summary>
	public void PrivacyPolicy(){
		Application.OpenURL("https://privacy.example/privacy-policy/");		
	}
	/// <summary>
	/// Challenge kinds map to LevelManager.levelNumber ranges: distance 1 to 10, speed 11 to 20,
	/// score 21 to 30 and overtake 31 to 40. Level 1 of each kind needs no unlock key, so it always
	/// sets its number, fades out the level list and fades in the traffic mode panel.
	/// </summary>
	public void SelectSpeedChallange1(){
		LevelManager.levelNumber=11;
		speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
		trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// Levels 2 to 10 need their unlock key to be exactly 1; otherwise the tap does nothing, and
	/// the lock icon that CheckLocks leaves visible stays in place. For example, SPEEDLV2 set to 1
	/// lets this method set levelNumber to 12.
	/// </summary>
	public void SelectSpeedChallange2(){
		if (PlayerPrefs.GetInt("SPEEDLV2") == 1) {
			LevelManager.levelNumber=12;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}	
	}

	public void SelectSpeedChallange3(){
		if (PlayerPrefs.GetInt("SPEEDLV3") == 1) {
			LevelManager.levelNumber=13;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange4(){
		if (PlayerPrefs.GetInt("SPEEDLV4") == 1) {
			LevelManager.levelNumber=14;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange5(){
		if (PlayerPrefs.GetInt("SPEEDLV5") == 1) {
			LevelManager.levelNumber=15;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange6(){
		if (PlayerPrefs.GetInt("SPEEDLV6") == 1) {
			LevelManager.levelNumber=16;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange7(){
		if (PlayerPrefs.GetInt("SPEEDLV7") == 1) {
			LevelManager.levelNumber=17;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange8(){
		if (PlayerPrefs.GetInt("SPEEDLV8") == 1) {
			LevelManager.levelNumber=18;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectSpeedChallange9(){
		if (PlayerPrefs.GetInt("SPEEDLV9") == 1) {
			LevelManager.levelNumber=19;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	/// <summary>
	/// The last speed level: SPEEDLV10 unlocks levelNumber 20, the top of the speed range.
	/// </summary>
	public void SelectSpeedChallange10(){
		if (PlayerPrefs.GetInt("SPEEDLV10") == 1) {
			LevelManager.levelNumber=20;
			speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}

	/// <summary>
	/// Distance level n maps straight to levelNumber n, so this first distance level is 1 and needs
	/// no key.
	/// </summary>
	public void SelectDistanceChallange1(){
		LevelManager.levelNumber=1;
		distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
		trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// DISTANCELV2 gates level 2 in the same way SPEEDLV keys gate the speed levels.
	/// </summary>
	public void SelectDistanceChallange2(){
		if (PlayerPrefs.GetInt("DISTANCELV2") == 1) {
			LevelManager.levelNumber=2;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}	
	}
	
	public void SelectDistanceChallange3(){
		if (PlayerPrefs.GetInt("DISTANCELV3") == 1) {
			LevelManager.levelNumber=3;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange4(){
		if (PlayerPrefs.GetInt("DISTANCELV4") == 1) {
			LevelManager.levelNumber=4;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange5(){
		if (PlayerPrefs.GetInt("DISTANCELV5") == 1) {
			LevelManager.levelNumber=5;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange6(){
		if (PlayerPrefs.GetInt("DISTANCELV6") == 1) {
			LevelManager.levelNumber=6;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange7(){
		if (PlayerPrefs.GetInt("DISTANCELV7") == 1) {
			LevelManager.levelNumber=7;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange8(){
		if (PlayerPrefs.GetInt("DISTANCELV8") == 1) {
			LevelManager.levelNumber=8;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange9(){
		if (PlayerPrefs.GetInt("DISTANCELV9") == 1) {
			LevelManager.levelNumber=9;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectDistanceChallange10(){
		if (PlayerPrefs.GetInt("DISTANCELV10") == 1) {
			LevelManager.levelNumber=10;
			distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	/// <summary>
	/// Overtake level n maps to levelNumber 30 + n, so this first level is 31 and needs no key.
	/// </summary>
	public void SelectOvertakeChallange1(){
		LevelManager.levelNumber=31;
		overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
		trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// OVERTAKELV2 gates levelNumber 32. The overtake lock icons for these levels live in
	/// overtakedLocks.
	/// </summary>
	public void SelectOvertakeChallange2(){
		if (PlayerPrefs.GetInt("OVERTAKELV2") == 1) {
			LevelManager.levelNumber=32;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}	
	}
	
	public void SelectOvertakeChallange3(){
		if (PlayerPrefs.GetInt("OVERTAKELV3") == 1) {
			LevelManager.levelNumber=33;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange4(){
		if (PlayerPrefs.GetInt("OVERTAKELV4") == 1) {
			LevelManager.levelNumber=34;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange5(){
		if (PlayerPrefs.GetInt("OVERTAKELV5") == 1) {
			LevelManager.levelNumber=35;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange6(){
		if (PlayerPrefs.GetInt("OVERTAKELV6") == 1) {
			LevelManager.levelNumber=36;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange7(){
		if (PlayerPrefs.GetInt("OVERTAKELV7") == 1) {
			LevelManager.levelNumber=37;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange8(){
		if (PlayerPrefs.GetInt("OVERTAKELV8") == 1) {
			LevelManager.levelNumber=38;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange9(){
		if (PlayerPrefs.GetInt("OVERTAKELV9") == 1) {
			LevelManager.levelNumber=39;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectOvertakeChallange10(){
		if (PlayerPrefs.GetInt("OVERTAKELV10") == 1) {
			LevelManager.levelNumber=40;
			overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	/// <summary>
	/// Score level n maps to levelNumber 20 + n, so this first level is 21 and needs no key.
	/// </summary>
	public void SelectScoreChallange1(){
		LevelManager.levelNumber=21;
		scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
		trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// SCORELV2 gates levelNumber 22, following the same pattern as the other kinds.
	/// </summary>
	public void SelectScoreChallange2(){
		if (PlayerPrefs.GetInt("SCORELV2") == 1) {
			LevelManager.levelNumber=22;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}	
	}
	
	public void SelectScoreChallange3(){
		if (PlayerPrefs.GetInt("SCORELV3") == 1) {
			LevelManager.levelNumber=23;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange4(){
		if (PlayerPrefs.GetInt("SCORELV4") == 1) {
			LevelManager.levelNumber=24;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange5(){
		if (PlayerPrefs.GetInt("SCORELV5") == 1) {
			LevelManager.levelNumber=25;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange6(){
		if (PlayerPrefs.GetInt("SCORELV6") == 1) {
			LevelManager.levelNumber=26;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange7(){
		if (PlayerPrefs.GetInt("SCORELV7") == 1) {
			LevelManager.levelNumber=27;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange8(){
		if (PlayerPrefs.GetInt("SCORELV8") == 1) {
			LevelManager.levelNumber=28;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange9(){
		if (PlayerPrefs.GetInt("SCORELV9") == 1) {
			LevelManager.levelNumber=29;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void SelectScoreChallange10(){
		if (PlayerPrefs.GetInt("SCORELV10") == 1) {
			LevelManager.levelNumber=30;
			scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
			trafficModeSelection.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	/// <summary>
	/// Hides the lock icon of each unlocked challenge level. Level n of a kind maps to index n - 2,
	/// so SPEEDLV2 hides speedLocks[0] and SPEEDLV10 hides speedLocks[8]. It only disables icons
	/// and never enables them, so an icon's starting state comes from the scene.
	/// </summary>
	public void CheckLocks(){
		if (PlayerPrefs.GetInt("SPEEDLV2") == 1) {
			speedLocks[0].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV3") == 1) {
			speedLocks[1].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV4") == 1) {
			speedLocks[2].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV5") == 1) {
			speedLocks[3].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV6") == 1) {
			speedLocks[4].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV7") == 1) {
			speedLocks[5].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV8") == 1) {
			speedLocks[6].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV9") == 1) {
			speedLocks[7].enabled=false;
		}
		if (PlayerPrefs.GetInt("SPEEDLV10") == 1) {
			speedLocks[8].enabled=false;
		}

		
		// Distance levels use the same n - 2 index mapping into distanceLocks.
		if (PlayerPrefs.GetInt("DISTANCELV2") == 1) {
			distanceLocks[0].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV3") == 1) {
			distanceLocks[1].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV4") == 1) {
			distanceLocks[2].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV5") == 1) {
			distanceLocks[3].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV6") == 1) {
			distanceLocks[4].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV7") == 1) {
			distanceLocks[5].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV8") == 1) {
			distanceLocks[6].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV9") == 1) {
			distanceLocks[7].enabled=false;
		}
		if (PlayerPrefs.GetInt("DISTANCELV10") == 1) {
			distanceLocks[8].enabled=false;
		}

		
		// Overtake levels use the same n - 2 index mapping into overtakedLocks.
		if (PlayerPrefs.GetInt("OVERTAKELV2") == 1) {
			overtakedLocks[0].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV3") == 1) {
			overtakedLocks[1].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV4") == 1) {
			overtakedLocks[2].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV5") == 1) {
			overtakedLocks[3].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV6") == 1) {
			overtakedLocks[4].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV7") == 1) {
			overtakedLocks[5].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV8") == 1) {
			overtakedLocks[6].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV9") == 1) {
			overtakedLocks[7].enabled=false;
		}
		if (PlayerPrefs.GetInt("OVERTAKELV10") == 1) {
			overtakedLocks[8].enabled=false;
		}


		// Score levels use the same n - 2 index mapping into scoreLocks.
		if (PlayerPrefs.GetInt("SCORELV2") == 1) {
			scoreLocks[0].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV3") == 1) {
			scoreLocks[1].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV4") == 1) {
			scoreLocks[2].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV5") == 1) {
			scoreLocks[3].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV6") == 1) {
			scoreLocks[4].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV7") == 1) {
			scoreLocks[5].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV8") == 1) {
			scoreLocks[6].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV9") == 1) {
			scoreLocks[7].enabled=false;
		}
		if (PlayerPrefs.GetInt("SCORELV10") == 1) {
			scoreLocks[8].enabled=false;
		}

	}
	/// <summary>
	/// Free mode leads to the environment list. There, a SelectEnv method sets
	/// LoadingScript.leveltoload before SelectOneWay, SelectTwoWay or SelectTimeTrail loads scene
	/// 12.
	/// </summary>
	public void SelectFreeMode(){			
			
		gameModeSelection.GetComponent<TweenAlpha>().PlayReverse();

		envSelectionPanel.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// Going back shows an interstitial unless ads are unlocked, then requests the next one
	/// straight away so another is ready for the following back press. Every back button that shows
	/// an ad in this class uses this same pattern.
	/// </summary>
	public void GameModeSelectionBackButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		gameModeSelection.GetComponent<TweenAlpha>().PlayReverse();
		mainPanel.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// Levels mode opens the list of challenge kinds. Each SelectSpeedChallanges-style method below
	/// then replaces that list with the level list for one kind.
	/// </summary>
	public void SelectLevelsMode(){		
			
		challangesSelection.GetComponent<TweenAlpha>().PlayForward();
		gameModeSelection.GetComponent<TweenAlpha>().PlayReverse();		
	}
	
	public void SelectSpeedChallanges(){
		speedChallanges.GetComponent<TweenAlpha>().PlayForward();
		challangesSelection.GetComponent<TweenAlpha>().PlayReverse();
	}
	
	public void SelectDistanceChallanges(){
		distanceChallanges.GetComponent<TweenAlpha>().PlayForward();
		challangesSelection.GetComponent<TweenAlpha>().PlayReverse();
	}
	
	public void SelectOvertakeChallanges(){
		overtakeChallanges.GetComponent<TweenAlpha>().PlayForward();
		challangesSelection.GetComponent<TweenAlpha>().PlayReverse();
	}
	
	public void SelectScoreChallanges(){
		scoreChallanges.GetComponent<TweenAlpha>().PlayForward();
		challangesSelection.GetComponent<TweenAlpha>().PlayReverse();
	}
	
	/// <summary>
	/// Going back from a level list returns to the challenge kinds, not to the main panel.
	/// </summary>
	public void SpeedChallangesBackButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		speedChallanges.GetComponent<TweenAlpha>().PlayReverse();
		challangesSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void DistanceChallangesBackButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		distanceChallanges.GetComponent<TweenAlpha>().PlayReverse();
		challangesSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void OvertakeChallangesBackButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		overtakeChallanges.GetComponent<TweenAlpha>().PlayReverse();
		challangesSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	
	public void ScoreChallangesBackButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		scoreChallanges.GetComponent<TweenAlpha>().PlayReverse();
		challangesSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// Mode choice after a challenge: writes mode 0 to SelectedModeIndex, sets
	/// LoadingScript.leveltoload to 13 and loads scene 12. Which challenge to play is carried
	/// separately, in the static LevelManager.levelNumber that the chosen challenge method already
	/// set.
	/// </summary>
	public void SelectOneWayTrafficLevels(){
		
		
		PlayerPrefs.SetInt ("SelectedModeIndex", 0);
		
		LoadingScript.leveltoload = 13;
		Application.LoadLevel (12);
		
		
	}
	/// <summary>
	/// Same as the one-way version, but with mode index 1.
	/// </summary>
	public void SelectTwoWayTrafficLevels(){
		
		
		PlayerPrefs.SetInt ("SelectedModeIndex", 1);
		
		LoadingScript.leveltoload = 13;
		Application.LoadLevel (12);
		
		
	}
	/// <summary>
	/// The free cash panel slides in and out with its TweenPosition played forward and in reverse.
	/// </summary>
	public void GetFreeCashButton(){
		getFreeCashPanel.GetComponent<TweenPosition>().PlayForward();
	}
	public void CloseButtonGetFreeCash(){
		getFreeCashPanel.GetComponent<TweenPosition>().PlayReverse();
	}
	/// <summary>
	/// Despite its name, this returns from the environment list to game mode selection.
	/// BackToMainEnvSelection below is the method that returns to the main panel.
	/// </summary>
	public void backToMainButtonEnv(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
		gameModeSelection.GetComponent<TweenAlpha>().PlayForward();
	}
	/// <summary>
	/// ENVn set to 1 deactivates envLocks[n - 2]; for example, ENV5 deactivates envLocks[3]. Update
	/// calls this every frame, so buying an environment in a SelectEnv method removes its lock on
	/// the next frame.
	/// </summary>
	public void RemoveLocks(){
		if (PlayerPrefs.GetInt ("ENV2") == 1) {
			envLocks [0].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV3") == 1) {
			envLocks [1].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV4") == 1) {
			envLocks [2].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV5") == 1) {
			envLocks [3].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV6") == 1) {
			envLocks [4].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV7") == 1) {
			envLocks [5].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV8") == 1) {
			envLocks [6].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV9") == 1) {
			envLocks [7].SetActive(false);
		}
		if (PlayerPrefs.GetInt ("ENV10") == 1) {
			envLocks [8].SetActive(false);
		}
	}
	
	/// <summary>
	/// Free mode path: only the mode index is set (0 one way, 1 two way, 2 time trail) before scene
	/// 12 is loaded. LoadingScript.leveltoload keeps whatever value the chosen SelectEnv method
	/// wrote.
	/// </summary>
	public void SelectOneWay(){
		
		
		PlayerPrefs.SetInt ("SelectedModeIndex", 0);
		Application.LoadLevel (12);
		
		
	}
	public void SelectTwoWay(){
		
		
		PlayerPrefs.SetInt ("SelectedModeIndex", 1);
		Application.LoadLevel (12);
		
		
	}	
	public void SelectTimeTrail(){
		
		PlayerPrefs.SetInt ("SelectedModeIndex", 2);
		
		Application.LoadLevel (12);
		
		
	}
	
	
	/// <summary>
	/// Every purchase handler in this class also opens this panel whenever Currency is too low.
	/// </summary>
	public void PurchaseCashButton(){
		purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
	}
	
	public void PurchaseCashBackButton(){
		purchaseCashSprite.GetComponent<TweenPosition>().PlayReverse();
	}
	
	/// <summary>
	/// Only an owned car, with CARn exactly 1, can be confirmed. Otherwise the error label is
	/// shown, and Update hides it about two seconds later.
	/// </summary>
	public void SelectCarButton(){
		if (PlayerPrefs.GetInt ("CAR" + carcounter.ToString ()) != 1) {

            errorMessage.enabled = true;
			
		} else {
			// Confirming returns to the main panel and switches back to the main camera, then
			// saves selectedCar 0-based; for example, carcounter 7 stores 6. The existing
			// HR_PlayerHandler object is destroyed before SpawnCar is called on the scene
			// manager's HR_GamePlayHandler. FindObjectOfType must find an HR_PlayerHandler here,
			// or the .gameObject access throws.
			mainPanel.GetComponent<TweenAlpha> ().PlayForward ();
			carsSelectionPanel.GetComponent<TweenAlpha> ().PlayReverse ();
			maincamera.SetActive (true);
			carSelectionCamera.SetActive(false);
			selectedCar = carcounter - 1;
			PlayerPrefs.SetInt ("LASTSELECTEDCAR", selectedCar);
			Destroy (FindObjectOfType<HR_PlayerHandler> ().gameObject);
			sceneManager.GetComponent<HR_GamePlayHandler> ().SpawnCar ();
		}

		
	}
	/// <summary>
	/// Steps forward and wraps from 20 back to 1. All twenty models are deactivated, index 0 is
	/// left untouched, the new model is shown and its three stat bars are redrawn from its
	/// MainMenuCarScript.
	/// </summary>
	public void NextCarButton(){
		if (carcounter == 20) {
			carcounter = 1;			
		} else {
			carcounter++;		
		}
		for (int i=1; i<21; i++) {
			cars[i].SetActive (false);
		}
		cars [carcounter].SetActive (true);
		// The divisors set each bar's full scale. A currentUpgradeSpeed of 210 fills half the
		// speed bar (210 / 420 = 0.5), a handling of 5 fills a quarter (5 / 20), and a brake of
		// 2500 fills a quarter (2500 / 10000).
		speedFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeSpeed / 420;
		handlingFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeHandling / 20;
		brakesFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeBrake / 10000;
		
	}
	/// <summary>
	/// Mirror of NextCarButton: steps back and wraps from 1 to 20.
	/// </summary>
	public void PreviousCarButton(){
		if (carcounter == 1) {
			carcounter = 20;			
		} else {
			carcounter--;		
		}
		for (int i=1; i<21; i++) {
			cars[i].SetActive (false);
		}
		cars [carcounter].SetActive (true);
		speedFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeSpeed / 420;
		handlingFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeHandling / 20;
		brakesFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeBrake / 10000;
		
	}
	/// <summary>
	/// Leaves the main panel for game mode selection. No ad is shown going forward.
	/// </summary>
	public void PlayGameButton(){
		

		mainPanel.GetComponent<TweenAlpha>().PlayReverse();
		gameModeSelection.GetComponent<TweenAlpha>().PlayForward();

	
	}
	
	/// <summary>
	/// Returns from the environment list straight to the main panel, with the same ad pattern as
	/// the other back buttons.
	/// </summary>
	public void BackToMainEnvSelection(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		mainPanel.GetComponent<TweenAlpha>().PlayForward();
		envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();


	}
	

	/// <summary>
	/// Loads scene index 11 directly, with no loading scene in between.
	/// </summary>
	public void CreditsButton(){
		
		
		Application.LoadLevel (11);		
	}
	
	public void RateUsButton(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.car.traffic.road.racing");
	}
	
	/// <summary>
	/// Switches to the garage camera and shows cars[carcounter] with its stat bars. Unlike the next
	/// and previous buttons, it activates only the current model and leaves the other models as
	/// they are.
	/// </summary>
	public void GarageButton(){
		
		
		mainPanel.GetComponent<TweenAlpha>().PlayReverse();
		carsSelectionPanel.GetComponent<TweenAlpha>().PlayForward();
		maincamera.SetActive(false);
		carSelectionCamera.SetActive(true);
		cars[carcounter].SetActive(true);
		speedFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeSpeed / 420;
		handlingFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeHandling / 20;
		brakesFillBar.fillAmount = cars [carcounter].GetComponent<MainMenuCarScript> ().currentUpgradeBrake / 10000;

	}
	
	/// <summary>
	/// Leaving the garage without confirming leaves carcounter on the car the player browsed to.
	/// selectedCar and LASTSELECTEDCAR still hold the last confirmed car.
	/// </summary>
	public void GarageBacktoMainButton(){
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		
		mainPanel.GetComponent<TweenAlpha>().PlayForward();
		carsSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
		maincamera.SetActive(true);
		carSelectionCamera.SetActive(false);
	}
	public void SettingsButton(){
		settingsSprite.GetComponent<TweenPosition>().PlayForward();
	}
	public void SettingsBackButton(){
		settingsSprite.GetComponent<TweenPosition>().PlayReverse();
	}
	
	public void MoreGamesButton(){
		
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
		
		
	}	
	
	public void QuitGameYesButton(){
		
		// Application.Quit has no effect when running in the editor.
		Application.Quit ();		
	}
	
	public void QuitGameNoButton(){
		quitgamePanel.GetComponent<TweenPosition>().PlayReverse();		
	}
	/// <summary>
	/// Toggles the customize panel using customizeBool. Opening it also slides the upgrade panel
	/// back if that panel's x position is exactly 0, and fades out any upgrade detail panel whose
	/// alpha is exactly 1. A panel caught mid-tween fails these exact checks and is left as it is.
	/// </summary>
	public void CustomizeCarButton(){
		if (customizeBool==false) {
			customizeSprite.GetComponent<TweenPosition>().PlayForward();
			if(upgradesSprite.transform.position.x==0)
			{
				upgradesSprite.GetComponent<TweenPosition>().PlayReverse();
			}
			if(engineUpgradeSprite.alpha==1)
			{
				engineUpgradeSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			
			if(suspensionUpgradeSprite.alpha==1)
			{
				suspensionUpgradeSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			
			if(brakesUpgradeSprite.alpha==1)
			{
				brakesUpgradeSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
		} else {
			customizeSprite.GetComponent<TweenPosition>().PlayReverse();				
		}		
		
		customizeBool = !customizeBool;
	}
	/// <summary>
	/// Opens or closes the spoiler list. The buy button stays hidden until a specific unowned
	/// spoiler is tapped. If the list is fully hidden (alpha exactly 0), it fades in, any other
	/// fully visible list fades out so only one shows, and the static flags mark spoiler as
	/// current. Otherwise it fades out and the flags are left unchanged.
	/// </summary>
	public void SelectSpoliers(){
		// The 200 shown here must match the amount CustomizeBuyButton deducts for a spoiler.
		customizePriceLabel.text="BUY FOR $ 200";
		buyCustomizeButton.SetActive (false);
		if (spoilersSprite.alpha == 0) {
			spoilersSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if(hoodsSprite.alpha==1)
			{
				hoodsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(neonsSprite.alpha==1)
			{
				neonsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(colorsSprite.alpha==1)
			{
				colorsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(rimsSprite.alpha==1)
			{
				rimsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			spoiler = true;
			hood = false;
			color = false;
			rim = false;
			neon = false;
		} else {
			spoilersSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
			
		}
	}
	/// <summary>
	/// Same pattern as SelectSpoliers, for hoods at 150.
	/// </summary>
	public void SelectHoods(){
		customizePriceLabel.text="BUY FOR $ 150";
		buyCustomizeButton.SetActive (false);
		if (hoodsSprite.alpha == 0) {
			hoodsSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if(spoilersSprite.alpha==1)
			{
				spoilersSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(neonsSprite.alpha==1)
			{
				neonsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(colorsSprite.alpha==1)
			{
				colorsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if(rimsSprite.alpha==1)
			{
				rimsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			spoiler = false;
			hood = true;
			color = false;
			rim = false;
			neon = false;
		} else {
			hoodsSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	
	}
	/// <summary>
	/// Same pattern, for neons at 100.
	/// </summary>
	public void SelectNeons(){
		customizePriceLabel.text="BUY FOR $ 100";
		buyCustomizeButton.SetActive (false);		
		if (neonsSprite.alpha == 0) {
			neonsSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (hoodsSprite.alpha == 1) {
				hoodsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (spoilersSprite.alpha == 1) {
				spoilersSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (colorsSprite.alpha == 1) {
				colorsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (rimsSprite.alpha == 1) {
				rimsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			spoiler = false;
			hood = false;
			color = false;
			rim = false;
			neon = true;
		} else {
			neonsSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	}
	/// <summary>
	/// Same pattern, for rims at 250.
	/// </summary>
	public void SelectRims(){
		customizePriceLabel.text="BUY FOR $ 250";
		buyCustomizeButton.SetActive (false);
		if (rimsSprite.alpha == 0) {
			rimsSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (hoodsSprite.alpha == 1) {
				hoodsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (neonsSprite.alpha == 1) {
				neonsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			
			if (colorsSprite.alpha == 1) {
				colorsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (spoilersSprite.alpha == 1) {
				spoilersSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			spoiler = false;
			hood = false;
			color = false;
			rim = true;
			neon = false;
		} else {
			rimsSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	}
	public void SelectColors(){
		// Cars 19 and 20 cannot be repainted. For them only the cannotApplyColor label is shown,
		// and Update hides it with the errortimer countdown; the price label, buy button and lists
		// are not touched.
		if (carcounter == 19 || carcounter == 20) {
			cannotApplyColor.enabled=true;
		}else{
		customizePriceLabel.text="BUY FOR $ 80";
		buyCustomizeButton.SetActive (false);
		if (colorsSprite.alpha == 0) {
			colorsSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (hoodsSprite.alpha == 1) {
				hoodsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (neonsSprite.alpha == 1) {
				neonsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (spoilersSprite.alpha == 1) {
				spoilersSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (rimsSprite.alpha == 1) {
				rimsSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			spoiler = false;
			hood = false;
			color = true;
			rim = false;
			neon = false;

		} else {
			colorsSprite.GetComponent<TweenAlpha> ().PlayReverse ();

			
		}}
	}
	/// <summary>
	/// Toggles the upgrade panel, mirroring CustomizeCarButton. Opening it slides the customize
	/// panel back if its x is exactly 0 and fades out any of the five customize lists that is fully
	/// visible.
	/// </summary>
	public void UpgradeCarButton(){	
		if (upgradeBool == false) {
			upgradesSprite.GetComponent<TweenPosition>().PlayForward();
			if(customizeSprite.transform.position.x==0)
			{
				customizeSprite.GetComponent<TweenPosition>().PlayReverse();
			}
			if(hoodsSprite.alpha==1)
			{
				hoodsSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			if(neonsSprite.alpha==1)
			{
				neonsSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			if(spoilersSprite.alpha==1)
			{
				spoilersSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			
			if(rimsSprite.alpha==1)
			{
				rimsSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			
			if(colorsSprite.alpha==1)
			{
				colorsSprite.GetComponent<TweenAlpha>().PlayReverse();
			}
			
		} else {
			upgradesSprite.GetComponent<TweenPosition>().PlayReverse();				
		}
		
		upgradeBool = !upgradeBool;
	}
	/// <summary>
	/// Toggles the engine detail panel and fades out the other two if they are fully visible, so at
	/// most one of the three is shown. As elsewhere, alpha is tested for exactly 0 and exactly 1.
	/// </summary>
	public void SelectEngineUpgrade(){
		if (engineUpgradeSprite.alpha == 0) {
			engineUpgradeSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (suspensionUpgradeSprite.alpha == 1) {
				suspensionUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (brakesUpgradeSprite.alpha == 1) {
				brakesUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
		} else {
			engineUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	}
	public void SelectSuspensionUpgrade(){
		if (suspensionUpgradeSprite.alpha == 0) {
			suspensionUpgradeSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (engineUpgradeSprite.alpha == 1) {
				engineUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (brakesUpgradeSprite.alpha == 1) {
				brakesUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
		} else {
			suspensionUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	}
	public void SelectBrakesUpgrade(){
		if (brakesUpgradeSprite.alpha == 0) {
			brakesUpgradeSprite.GetComponent<TweenAlpha> ().PlayForward (); 
			if (suspensionUpgradeSprite.alpha == 1) {
				suspensionUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
			if (engineUpgradeSprite.alpha == 1) {
				engineUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse (); 
			}
		} else {
			brakesUpgradeSprite.GetComponent<TweenAlpha> ().PlayReverse ();
			
		}
	}
	/// <summary>
	/// The category being bought is the list whose alpha is exactly 1, and the item is the matching
	/// spoilerNumber, neonNumber, hoodNumber, colorNumber or rimNumber. Ownership keys such as
	/// SPOILER3 carry no car number, so an item bought once counts as owned on every car, while the
	/// selection key is per car. For example, buying spoiler 3 on car 5 spends 200, sets SPOILER3
	/// to 1 and CAR5SPOILER to 2.
	/// </summary>
	public void CustomizeBuyButton(){
		if (spoilersSprite.alpha == 1) {
		
			// When Currency is too low, nothing is saved: the buy button is hidden and the
			// purchase cash panel slides in.
			if (PlayerPrefs.GetInt("Currency")>=200){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-200);		
				
				PlayerPrefs.SetInt("SPOILER"+spoilerNumber.ToString(),1);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",spoilerNumber-1);
				buyCustomizeButton.SetActive (false);
					
			}else{
				buyCustomizeButton.SetActive (false);
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			
			
		}
		
		if (neonsSprite.alpha == 1) {
		
			if (PlayerPrefs.GetInt("Currency")>=100){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-100);	
				
				PlayerPrefs.SetInt("NEON"+neonNumber.ToString(),1);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",neonNumber-1);
				buyCustomizeButton.SetActive (false);
					
			}else{
				buyCustomizeButton.SetActive (false);
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			
			
		}
		
		if (hoodsSprite.alpha == 1) {
		
			if (PlayerPrefs.GetInt("Currency")>=150){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-150);	
				
				PlayerPrefs.SetInt("HOOD"+hoodNumber.ToString(),1);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",hoodNumber-1);
				buyCustomizeButton.SetActive (false);
					
			}else{
				buyCustomizeButton.SetActive (false);
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			
			
		}
		// Paint is stored under CARnPAINT, not CARnCOLOR, with the value colorNumber - 1.
		if (colorsSprite.alpha == 1) {
		
			if (PlayerPrefs.GetInt("Currency")>=80){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-80);	
				
				PlayerPrefs.SetInt("COLOR"+colorNumber.ToString(),1);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",colorNumber-1);
				buyCustomizeButton.SetActive (false);
					
			}else{
				buyCustomizeButton.SetActive (false);
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			
			
		}
		// rimNumber is 2 to 10 here after a pick, because SelectRim01 never sets it.
		if (rimsSprite.alpha == 1) {
		
			if (PlayerPrefs.GetInt("Currency")>=250){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-250);	
				
				PlayerPrefs.SetInt("RIM"+rimNumber.ToString(),1);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",rimNumber-1);
				buyCustomizeButton.SetActive (false);
					
			}else{
				buyCustomizeButton.SetActive (false);
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			
			
		}
	}
	/// <summary>
	/// Tapping a spoiler always previews it on the current car. If it is not owned, its number is
	/// kept for CustomizeBuyButton and the buy button is shown. If it is owned, the selection is
	/// saved at once as index 0 under CARnSPOILER. The preview deactivates spoilers 0 to 9 and
	/// activates index 0, so the car's spoilers array needs at least ten entries.
	/// </summary>
	public void SelectSpoiler01(){
		if (PlayerPrefs.GetInt ("SPOILER1") != 1) {
			spoilerNumber = 1;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",0);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [0].SetActive (true);
	}
	/// <summary>
	/// Item n, here 2, saves index n - 1 and activates spoilers[n - 1]. Spoilers 3 to 10 below
	/// follow the same rule.
	/// </summary>
	public void SelectSpoiler02(){		
		if (PlayerPrefs.GetInt ("SPOILER2") != 1) {
			spoilerNumber = 2;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",1);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [1].SetActive (true);
	}
	public void SelectSpoiler03(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER3") != 1) {
			spoilerNumber = 3;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",2);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [2].SetActive (true);
	}
	public void SelectSpoiler04(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER4") != 1) {
			spoilerNumber = 4;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",3);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [3].SetActive (true);
	}
	public void SelectSpoiler05(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER5") != 1) {
			spoilerNumber = 5;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",4);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [4].SetActive (true);
	}
	public void SelectSpoiler06(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER6") != 1) {
			spoilerNumber = 6;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",5);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [5].SetActive (true);
	}
	public void SelectSpoiler07(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER7") != 1) {
			spoilerNumber = 7;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",6);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [6].SetActive (true);
	}
	public void SelectSpoiler08(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER8") != 1) {
			spoilerNumber = 8;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",7);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [7].SetActive (true);
	}
	public void SelectSpoiler09(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER9") != 1) {
			spoilerNumber = 9;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",8);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [8].SetActive (true);
	}
	/// <summary>
	/// Last spoiler: number 10, saved and shown as index 9.
	/// </summary>
	public void SelectSpoiler10(){
		
		
		if (PlayerPrefs.GetInt ("SPOILER10") != 1) {
			spoilerNumber = 10;
			buyCustomizeButton.SetActive (true);
		} else{
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPOILER",9);
			buyCustomizeButton.SetActive (false);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().spoilers [9].SetActive (true);
	}
	/// <summary>
	/// Color 1 is the free default. There is no ownership check: the buy button is hidden,
	/// CARnPAINT is set to 0 and colors[0] becomes the body's material.
	/// </summary>
	public void SelectColor01(){		
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",0);
			cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [0];		
	}
	/// <summary>
	/// An unowned color is applied to the body as a preview as well. The selection is saved only
	/// when the color is already owned; otherwise colorNumber waits for CustomizeBuyButton.
	/// </summary>
	public void SelectColor02(){
		
		if (PlayerPrefs.GetInt ("COLOR2") != 1) {
			colorNumber=2;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",1);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [1];
	}
	public void SelectColor03(){
		
		if (PlayerPrefs.GetInt ("COLOR3") != 1) {
			colorNumber=3;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",2);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [2];
	}
	public void SelectColor04(){
		
		if (PlayerPrefs.GetInt ("COLOR4") != 1) {
			colorNumber=4;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",3);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [3];
	}
	public void SelectColor05(){
		
		if (PlayerPrefs.GetInt ("COLOR5") != 1) {
			colorNumber=5;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",4);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [4];
	}
	public void SelectColor06(){
		
		if (PlayerPrefs.GetInt ("COLOR6") != 1) {
			colorNumber=6;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",5);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [5];
	}
	public void SelectColor07(){
		
		if (PlayerPrefs.GetInt ("COLOR7") != 1) {
			colorNumber=7;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",6);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [6];
	}
	public void SelectColor08(){
		
		if (PlayerPrefs.GetInt ("COLOR8") != 1) {
			colorNumber=8;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",7);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [7];
	}
	public void SelectColor09(){
		
		if (PlayerPrefs.GetInt ("COLOR9") != 1) {
			colorNumber=9;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",8);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [8];
	}
	public void SelectColor10(){
		
		if (PlayerPrefs.GetInt ("COLOR10") != 1) {
			colorNumber=10;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"PAINT",9);
		}
		
		cars [carcounter].GetComponent<MainMenuCarScript> ().body.GetComponent<MeshRenderer> ().material = cars [carcounter].GetComponent<MainMenuCarScript> ().colors [9];
	}
	/// <summary>
	/// Unlike color 1 and rim 1, hood 1 is gated by its own HOOD1 key like every other hood. The
	/// preview clears hoods 0 to 9 and shows index 0.
	/// </summary>
	public void SelectHood01(){
		
		if (PlayerPrefs.GetInt ("HOOD1") != 1) {
			hoodNumber = 1;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",0);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [0].SetActive (true);
	}
	public void SelectHood02(){
		
		if (PlayerPrefs.GetInt ("HOOD2") != 1) {
			hoodNumber = 2;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",1);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [1].SetActive (true);
	}
	public void SelectHood03(){
		
		if (PlayerPrefs.GetInt ("HOOD3") != 1) {
			hoodNumber = 3;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",2);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [2].SetActive (true);
	}
	public void SelectHood04(){
		
		if (PlayerPrefs.GetInt ("HOOD4") != 1) {
			hoodNumber = 4;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",3);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [3].SetActive (true);
	}
	public void SelectHood05(){
		
		if (PlayerPrefs.GetInt ("HOOD5") != 1) {
			hoodNumber = 5;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",4);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [4].SetActive (true);
	}
	public void SelectHood06(){
		
		if (PlayerPrefs.GetInt ("HOOD6") != 1) {
			hoodNumber = 6;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",5);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [5].SetActive (true);
	}
	public void SelectHood07(){
		
		if (PlayerPrefs.GetInt ("HOOD7") != 1) {
			hoodNumber = 7;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",6);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [6].SetActive (true);
	}
	public void SelectHood08(){
		
		if (PlayerPrefs.GetInt ("HOOD8") != 1) {
			hoodNumber = 8;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",7);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [7].SetActive (true);
	}
	public void SelectHood09(){
		
		if (PlayerPrefs.GetInt ("HOOD9") != 1) {
			hoodNumber = 9;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",8);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [8].SetActive (true);
	}
	public void SelectHood10(){
		
		if (PlayerPrefs.GetInt ("HOOD10") != 1) {
			hoodNumber = 10;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HOOD",9);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().hoods [9].SetActive (true);
	}
	/// <summary>
	/// Neon 1 is gated by NEON1 like every other neon. The preview clears neons 0 to 9 and shows
	/// index 0.
	/// </summary>
	public void SelectNeon01(){
		
		if (PlayerPrefs.GetInt ("NEON1") != 1) {
			neonNumber = 1;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",0);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [0].SetActive (true);
	}
	public void SelectNeon02(){
		
		if (PlayerPrefs.GetInt ("NEON2") != 1) {
			neonNumber = 2;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",1);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [1].SetActive (true);
	}
	public void SelectNeon03(){
		
		if (PlayerPrefs.GetInt ("NEON3") != 1) {
			neonNumber = 3;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",2);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [2].SetActive (true);
	}
	public void SelectNeon04(){
		
		if (PlayerPrefs.GetInt ("NEON4") != 1) {
			neonNumber = 4;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",3);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [3].SetActive (true);
	}
	public void SelectNeon05(){
		
		if (PlayerPrefs.GetInt ("NEON5") != 1) {
			neonNumber = 5;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",4);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [4].SetActive (true);
	}
	public void SelectNeon06(){
		
		if (PlayerPrefs.GetInt ("NEON6") != 1) {
			neonNumber = 6;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",5);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [5].SetActive (true);
	}
	public void SelectNeon07(){
		
		if (PlayerPrefs.GetInt ("NEON7") != 1) {
			neonNumber = 7;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",6);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [6].SetActive (true);
	}
	public void SelectNeon08(){
		
		if (PlayerPrefs.GetInt ("NEON8") != 1) {
			neonNumber = 8;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",7);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [7].SetActive (true);
	}
	public void SelectNeon09(){
		
		if (PlayerPrefs.GetInt ("NEON9") != 1) {
			neonNumber = 9;
			buyCustomizeButton.SetActive (true);
		} else{	
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",8);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [8].SetActive (true);
	}
	public void SelectNeon10(){
		
		if (PlayerPrefs.GetInt ("NEON10") != 1) {
			neonNumber = 10;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);	
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"NEON",9);	
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().neons [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().neons [9].SetActive (true);
	}
	/// <summary>
	/// Rim 1 is the free default and is saved as index 0 with no ownership check. All four tyre
	/// arrays are cleared for entries 0 to 9 and entry 0 of each is activated, so each array needs
	/// at least ten entries.
	/// </summary>
	public void SelectRim01(){
		
			buyCustomizeButton.SetActive (false);			
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",0);
		
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [0].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [0].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [0].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [0].SetActive (true);
	}
	/// <summary>
	/// Rim n saves index n - 1 once owned; otherwise rimNumber is kept for CustomizeBuyButton. The
	/// four tyre arrays always change together.
	/// </summary>
	public void SelectRim02(){
		
		if (PlayerPrefs.GetInt ("RIM2") != 1) {
			rimNumber = 2;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",1);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [1].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [1].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [1].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [1].SetActive (true);
	}
	public void SelectRim03(){
		
		if (PlayerPrefs.GetInt ("RIM3") != 1) {
			rimNumber = 3;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);	
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",2);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [2].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [2].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [2].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [2].SetActive (true);
	}
	public void SelectRim04(){
		
		if (PlayerPrefs.GetInt ("RIM4") != 1) {
			rimNumber = 4;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",3);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [3].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [3].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [3].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [3].SetActive (true);
	}
	public void SelectRim05(){
		
		if (PlayerPrefs.GetInt ("RIM5") != 1) {
			rimNumber = 5;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",4);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [4].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [4].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [4].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [4].SetActive (true);
	}
	public void SelectRim06(){
		
		if (PlayerPrefs.GetInt ("RIM6") != 1) {
			rimNumber = 6;
			buyCustomizeButton.SetActive (true);
		} else{	
			buyCustomizeButton.SetActive (false);		
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",5);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [5].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [5].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [5].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [5].SetActive (true);
	}
	public void SelectRim07(){
		
		if (PlayerPrefs.GetInt ("RIM7") != 1) {
			rimNumber = 7;
			buyCustomizeButton.SetActive (true);
		} else{	
			buyCustomizeButton.SetActive (false);		
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",6);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [6].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [6].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [6].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [6].SetActive (true);
	}
	public void SelectRim08(){
		
		if (PlayerPrefs.GetInt ("RIM8") != 1) {
			rimNumber = 8;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);	
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",7);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [7].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [7].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [7].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [7].SetActive (true);
	}
	public void SelectRim09(){
		
		if (PlayerPrefs.GetInt ("RIM9") != 1) {
			rimNumber = 9;
			buyCustomizeButton.SetActive (true);
		} else{
			buyCustomizeButton.SetActive (false);	
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",8);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [8].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [8].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [8].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [8].SetActive (true);
	}
	public void SelectRim10(){
		
		if (PlayerPrefs.GetInt ("RIM10") != 1) {
			rimNumber = 10;
			buyCustomizeButton.SetActive (true);
		} else{	
			buyCustomizeButton.SetActive (false);		
			PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"RIM",9);
		}
		for (int i=0; i<10; i++) {
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [i].SetActive (false);
				cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [i].SetActive (false);
		}
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFL [9].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresFR [9].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRL [9].SetActive (true);
		cars [carcounter].GetComponent<MainMenuCarScript> ().tyresRR [9].SetActive (true);
	}
	/// <summary>
	/// Each day tile pays its reward and moves BONUSDAY to the next day: 50, 100, 200, 500, 800 and
	/// 1000 for days 1 to 6. dayCheck animates only the tile that matches BONUSDAY and disables the
	/// other tiles' colliders, so the days are reached in order.
	/// </summary>
	public void DailyBonus1(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 50);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",2);
		
	}
	public void DailyBonus2(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 100);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",3);
	}
	public void DailyBonus3(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 200);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",4);
	}
	public void DailyBonus4(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 500);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",5);
	}
	public void DailyBonus5(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 800);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",6);
	}
	/// <summary>
	/// Day 6 sets BONUSDAY to 7, which dayCheck treats like 0 and 1, so the cycle starts again at
	/// day 1.
	/// </summary>
	public void DailyBonus6(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 1000);
		dailyBonusPanel.GetComponent<TweenPosition>().PlayReverse();
		PlayerPrefs.SetInt("BONUSDAY",7);
	}
	/// <summary>
	/// PlayDate is stored as text using the invariant culture. The first run only records the date.
	/// Exactly one whole day later, the tile for BONUSDAY is offered and the others lose their
	/// colliders. Two or more whole days later, day 1 is offered again. Less than one whole day
	/// does nothing. TimeSpan.Days truncates, so 47 hours counts as 1 day.
	/// </summary>
	public void dayCheck(){
				
				// Update calls this every frame. PlayDate is rewritten only when a bonus is
				// offered, or on the first run, so it marks the last offer and not the last
				// launch. For example, launches 20 hours and then 26 hours after an offer: the
				// first does nothing and the second shows the panel.
				if(PlayerPrefs.HasKey("PlayDate"))
				{
						
						// The date is written and parsed in the invariant culture, so a change of
						// the device's culture between saves still reads it.
						DateTime previousDate = Convert.ToDateTime(PlayerPrefs.GetString("PlayDate"), CultureInfo.InvariantCulture);
						// Local clock time is used on both sides. If the clock has been set back,
						// diff is negative, Days is 0 or less, and no branch runs.
						DateTime currentDate = DateTime.Now;
						TimeSpan diff = currentDate.Subtract(previousDate);
						
						// This branch alone continues the streak, because it is the only one that
						// reads BONUSDAY.
						if (diff.Days == 1)
						{
								dailyBonusPanel.GetComponent<TweenPosition>().PlayForward();
			// An unset BONUSDAY (0), or 7 after day six is claimed, offers day 1 again. Any other
			// value that matches no case still opens the panel, but no tile is animated and no
			// collider is disabled.
			switch(PlayerPrefs.GetInt("BONUSDAY")){
			case 0:
			case 1:
			case 7:
				day1.GetComponent<TweenRotation>().PlayForward();
				// Disabling the other tiles' BoxColliders stops taps from reaching their
				// DailyBonus handlers. Nothing in this class enables them again, so they stay
				// disabled until the scene reloads.
				day2.GetComponent<BoxCollider>().enabled=false;
				day3.GetComponent<BoxCollider>().enabled=false;
				day4.GetComponent<BoxCollider>().enabled=false;
				day5.GetComponent<BoxCollider>().enabled=false;
				day6.GetComponent<BoxCollider>().enabled=false;
				
				break;
			case 2:
				day1.GetComponent<BoxCollider>().enabled=false;
				day2.GetComponent<TweenRotation>().PlayForward();
				day3.GetComponent<BoxCollider>().enabled=false;
				day4.GetComponent<BoxCollider>().enabled=false;
				day5.GetComponent<BoxCollider>().enabled=false;
				day6.GetComponent<BoxCollider>().enabled=false;
				
				break;
			case 3:
				day1.GetComponent<BoxCollider>().enabled=false;
				day2.GetComponent<BoxCollider>().enabled=false;
				day3.GetComponent<TweenRotation>().PlayForward();
				day4.GetComponent<BoxCollider>().enabled=false;
				day5.GetComponent<BoxCollider>().enabled=false;
				day6.GetComponent<BoxCollider>().enabled=false;
				
				break;
			case 4:
				day1.GetComponent<BoxCollider>().enabled=false;
				day2.GetComponent<BoxCollider>().enabled=false;
				day3.GetComponent<BoxCollider>().enabled=false;
				day4.GetComponent<TweenRotation>().PlayForward();
				day5.GetComponent<BoxCollider>().enabled=false;
				day6.GetComponent<BoxCollider>().enabled=false;
				
				break;
			case 5:
				day1.GetComponent<BoxCollider>().enabled=false;
				day2.GetComponent<BoxCollider>().enabled=false;
				day3.GetComponent<BoxCollider>().enabled=false;
				day4.GetComponent<BoxCollider>().enabled=false;
				day5.GetComponent<TweenRotation>().PlayForward();
				day6.GetComponent<BoxCollider>().enabled=false;
				
				break;
			case 6:
				day1.GetComponent<BoxCollider>().enabled=false;
				day2.GetComponent<BoxCollider>().enabled=false;
				day3.GetComponent<BoxCollider>().enabled=false;
				day4.GetComponent<BoxCollider>().enabled=false;
				day5.GetComponent<BoxCollider>().enabled=false;
				day6.GetComponent<TweenRotation>().PlayForward();
				
				
				break;

			}
							// Saving the current time straight away makes the next frame's diff
							// about zero. This branch, including opening the panel, therefore runs
							// once per offer even though dayCheck runs every frame.
							PlayerPrefs.SetString("PlayDate", Convert.ToString(currentDate, CultureInfo.InvariantCulture));
						}
						else if (diff.Days > 1)
						{
			dailyBonusPanel.GetComponent<TweenPosition>().PlayForward();
							day1.GetComponent<TweenRotation>().PlayForward();
							day2.GetComponent<BoxCollider>().enabled=false;
							day3.GetComponent<BoxCollider>().enabled=false;
							day4.GetComponent<BoxCollider>().enabled=false;
							day5.GetComponent<BoxCollider>().enabled=false;
							day6.GetComponent<BoxCollider>().enabled=false;
							PlayerPrefs.SetString("PlayDate", Convert.ToString(currentDate, CultureInfo.InvariantCulture));
						}
				}else
				{
						PlayerPrefs.SetString("PlayDate", Convert.ToString(System.DateTime.Now, CultureInfo.InvariantCulture));
				}
				
		}
	/// <summary>
	/// Buys the next speed level for the car on screen, with the price chosen by the saved level:
	/// 100, 200, 500 and 1000 for levels 1 to 2, 2 to 3, 3 to 4 and 4 to 5. Level 5, or any other
	/// value, matches no case, so the button does nothing at the top level.
	/// </summary>
	public void EngineUpgradeButton(){
		switch (PlayerPrefs.GetInt("CAR"+carcounter.ToString()+"SPEEDLEVEL")) {
		case 1:
			if (PlayerPrefs.GetInt("Currency")>=100){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-100);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPEEDLEVEL",2);
					// The base is the component's current value, which each step sets to the value
					// it saves, so the next purchase starts from there.
					float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed;
					float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeSpeed;
					float min=cars[carcounter].GetComponent<MainMenuCarScript>().mintUpgradeSpeed;
					// Each step adds a quarter of the max - min range, so four purchases starting
					// from mintUpgradeSpeed reach maxUpgradeSpeed. For example, with min 200 and
					// max 400 the step is 50, giving 250, 300, 350 and 400; the bar then shows 400
					// / 420, about 0.95.
					float upgraded=max-min;
					upgraded=upgraded/4;
					upgraded=current+upgraded;				
					// The level key has already moved on before this point. The new value is saved
					// under CARnSPEED and also written to the component that the stat bars read.
					PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"SPEED",upgraded);
					cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed=upgraded;
					speedFillBar.fillAmount=upgraded/420;
			}else{
				// When Currency is too low, nothing changes and the purchase cash panel opens.
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 2:
			if (PlayerPrefs.GetInt("Currency")>=200){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-200);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPEEDLEVEL",3);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeSpeed;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().mintUpgradeSpeed;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"SPEED",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed=upgraded;
				speedFillBar.fillAmount=upgraded/420;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 3:
			if (PlayerPrefs.GetInt("Currency")>=500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-500);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPEEDLEVEL",4);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeSpeed;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().mintUpgradeSpeed;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"SPEED",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed=upgraded;
				speedFillBar.fillAmount=upgraded/420;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
		break;
			case 4:
			if (PlayerPrefs.GetInt("Currency")>=1000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-1000);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"SPEEDLEVEL",5);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeSpeed;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().mintUpgradeSpeed;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"SPEED",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeSpeed=upgraded;
				speedFillBar.fillAmount=upgraded/420;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
	}}
	/// <summary>
	/// Same prices and quarter-range steps for handling. The level key is HANDLINGLEVEL, the value
	/// is saved as CARnHANDLING and the bar is drawn on a scale of 20.
	/// </summary>
	public void SuspensionUpgradeButton(){
		switch (PlayerPrefs.GetInt("CAR"+carcounter.ToString()+"HANDLINGLEVEL")) {
		case 1:
			if (PlayerPrefs.GetInt("Currency")>=100){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-100);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HANDLINGLEVEL",2);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeHandling;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeHandling;
				// For example, with min 8 and max 16 the step is 2, so 8 becomes 10, 12, 14 and
				// 16, and 16 / 20 fills 0.8 of the bar.
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;				
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"HANDLING",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling=upgraded;
				handlingFillBar.fillAmount=upgraded/20;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 2:
			if (PlayerPrefs.GetInt("Currency")>=200){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-200);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HANDLINGLEVEL",3);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeHandling;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeHandling;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"HANDLING",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling=upgraded;
				handlingFillBar.fillAmount=upgraded/20;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 3:
			if (PlayerPrefs.GetInt("Currency")>=500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-500);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HANDLINGLEVEL",4);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeHandling;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeHandling;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"HANDLING",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling=upgraded;
				handlingFillBar.fillAmount=upgraded/20;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 4:
			if (PlayerPrefs.GetInt("Currency")>=1000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-1000);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"HANDLINGLEVEL",5);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeHandling;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeHandling;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"HANDLING",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeHandling=upgraded;
				handlingFillBar.fillAmount=upgraded/20;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		}
	}
	/// <summary>
	/// Same prices and quarter-range steps for brakes. The level key is BRAKELEVEL, the value key
	/// is CARnBRAKES and the bar scale is 10000.
	/// </summary>
	public void BrakesUpgradeButton(){
		switch (PlayerPrefs.GetInt("CAR"+carcounter.ToString()+"BRAKELEVEL")) {
		case 1:
			if (PlayerPrefs.GetInt("Currency")>=100){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-100);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"BRAKELEVEL",2);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeBrake;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeBrake;
				// For example, with min 2000 and max 6000 the step is 1000. From 2000 the steps
				// give 3000, 4000, 5000 and 6000, and 6000 / 10000 fills 0.6 of the bar.
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"BRAKES",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake=upgraded;
				brakesFillBar.fillAmount=upgraded/10000;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 2:
			if (PlayerPrefs.GetInt("Currency")>=200){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-200);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"BRAKELEVEL",3);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeBrake;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeBrake;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"BRAKES",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake=upgraded;
				brakesFillBar.fillAmount=upgraded/10000;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 3:
			if (PlayerPrefs.GetInt("Currency")>=500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-500);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"BRAKELEVEL",4);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeBrake;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeBrake;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"BRAKES",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake=upgraded;
				brakesFillBar.fillAmount=upgraded/10000;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
			case 4:
			if (PlayerPrefs.GetInt("Currency")>=1000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-1000);
				PlayerPrefs.SetInt("CAR"+carcounter.ToString()+"BRAKELEVEL",5);
				float current=cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake;
				float max=cars[carcounter].GetComponent<MainMenuCarScript>().maxUpgradeBrake;
				float min=cars[carcounter].GetComponent<MainMenuCarScript>().minUpgradeBrake;
				float upgraded=max-min;
				upgraded=upgraded/4;
				upgraded=current+upgraded;
				PlayerPrefs.SetFloat("CAR"+carcounter.ToString()+"BRAKES",upgraded);
				cars[carcounter].GetComponent<MainMenuCarScript>().currentUpgradeBrake=upgraded;
				brakesFillBar.fillAmount=upgraded/10000;
			}else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		}
	}
	/// <summary>
	/// Environment 1 needs no purchase. It stores scene 1 in LoadingScript.leveltoload, fades out
	/// the environment list, and shows mode selection at once by setting its alpha to 1 instead of
	/// tweening it.
	/// </summary>
	public void SelectEnv1(){
			LoadingScript.leveltoload=1;

			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha=1;
		
	}
	/// <summary>
	/// Locked environments use two taps. With enough Currency, the first tap buys the environment
	/// (1000 here) but does not select it; with too little, nothing happens and no message appears.
	/// Once ENV2 is 1, a tap selects scene 2 the same way SelectEnv1 selects scene 1.
	/// </summary>
	public void SelectEnv2(){
		if (PlayerPrefs.GetInt ("ENV2") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=1000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-1000);	
				PlayerPrefs.SetInt("ENV2",1);
			} else {
				
			}
			}else{
			LoadingScript.leveltoload = 2;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	/// <summary>
	/// Environment n costs 1000 + 500 × (n - 2), which is 1500 here and 5000 for environment 10.
	/// Once owned, it sets leveltoload to n.
	/// </summary>
	public void SelectEnv3(){		
		if (PlayerPrefs.GetInt ("ENV3") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=1500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-1500);	
				PlayerPrefs.SetInt("ENV3",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 3;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv4(){	
		if (PlayerPrefs.GetInt ("ENV4") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=2000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-2000);	
				PlayerPrefs.SetInt("ENV4",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 4;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv5(){		
		if (PlayerPrefs.GetInt ("ENV5") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=2500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-2500);	
				PlayerPrefs.SetInt("ENV5",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 5;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv6(){	
		if (PlayerPrefs.GetInt ("ENV6") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=3000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-3000);	
				PlayerPrefs.SetInt("ENV6",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 6;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv7(){	
		if (PlayerPrefs.GetInt ("ENV7") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=3500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-3500);	
				PlayerPrefs.SetInt("ENV7",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 7;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv8(){	
		if (PlayerPrefs.GetInt ("ENV8") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=4000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-4000);	
				PlayerPrefs.SetInt("ENV8",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 8;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	public void SelectEnv9(){	
		if (PlayerPrefs.GetInt ("ENV9") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=4500){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-4500);	
				PlayerPrefs.SetInt("ENV9",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 9;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}
	/// <summary>
	/// Last environment: it costs 5000 and sets leveltoload to 10.
	/// </summary>
	public void SelectEnv10(){	
		if (PlayerPrefs.GetInt ("ENV10") != 1) {
			if (PlayerPrefs.GetInt("Currency")>=5000){
				PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-5000);	
				PlayerPrefs.SetInt("ENV10",1);
			} else {
				
			}
		}else{
			LoadingScript.leveltoload = 10;
			envSelectionPanel.GetComponent<TweenAlpha>().PlayReverse();
			modeSelection.alpha = 1;
		}
		
	}

	/// <summary>
	/// Pays the first-time bonus of 500. Setting FIRSTTIME to 1 stops Start from showing this panel
	/// again.
	/// </summary>
	public void ClaimCashButton(){
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 500);
		PlayerPrefs.SetInt ("FIRSTTIME", 1);
		firstTimeCashSprite.GetComponent<TweenPosition> ().PlayReverse ();
	}
	/// <summary>
	/// Charges the price of the car on screen and sets CARn to 1. carcounter 1 has no case because
	/// car 1 is always owned. These amounts must match the prices shown by Update's switch, from
	/// 3000 for car 2 up to 20000 for car 20. When Currency is too low, the purchase cash panel
	/// slides in.
	/// </summary>
	public void UnlockCarButton(){
		switch (carcounter) {
		case 2:
			if (PlayerPrefs.GetInt("Currency")>=3000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-3000);					
                    // Unlocking does not select the car: SelectCarButton must still confirm it,
                    // and Update hides the unlock button and lock on the next frame.
                    PlayerPrefs.SetInt("CAR2",1);                
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt("Currency")>=3500){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-3500);					
                    PlayerPrefs.SetInt("CAR3",1);                
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt("Currency")>=4000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-4000);					
                    PlayerPrefs.SetInt("CAR4",1);               
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt("Currency")>=4200){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-4200);					
                    PlayerPrefs.SetInt("CAR5",1);               
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 6:
			if (PlayerPrefs.GetInt("Currency")>=4600){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-4600);				
                    PlayerPrefs.SetInt("CAR6",1);             
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 7:
			if (PlayerPrefs.GetInt("Currency")>=5000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-5000);					
                    PlayerPrefs.SetInt("CAR7",1);              
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 8:
			if (PlayerPrefs.GetInt("Currency")>=6000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-6000);					
                    PlayerPrefs.SetInt("CAR8",1);            
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 9:
			if (PlayerPrefs.GetInt("Currency")>=8000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-8000);					
                    PlayerPrefs.SetInt("CAR9",1);       
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 10:
			if (PlayerPrefs.GetInt("Currency")>=10000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-10000);					
                    PlayerPrefs.SetInt("CAR10",1);                
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 11:
			if (PlayerPrefs.GetInt("Currency")>=12000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-12000);					
                    PlayerPrefs.SetInt("CAR11",1);           
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 12:
			if (PlayerPrefs.GetInt("Currency")>=13000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-13000);					
                    PlayerPrefs.SetInt("CAR12",1);           
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 13:
			if (PlayerPrefs.GetInt("Currency")>=13500){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-13500);					
                    PlayerPrefs.SetInt("CAR13",1);            
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 14:
			if (PlayerPrefs.GetInt("Currency")>=14000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-14000);					
                    PlayerPrefs.SetInt("CAR14",1);               
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 15:
			if (PlayerPrefs.GetInt("Currency")>=14200){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-14200);					
                    PlayerPrefs.SetInt("CAR15",1);                
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 16:
			if (PlayerPrefs.GetInt("Currency")>=14600){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-14600);					
                    PlayerPrefs.SetInt("CAR16",1);               
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 17:
			if (PlayerPrefs.GetInt("Currency")>=15000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-15000);					
                    PlayerPrefs.SetInt("CAR17",1);              
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 18:
			if (PlayerPrefs.GetInt("Currency")>=16000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-16000);					
                    PlayerPrefs.SetInt("CAR18",1);                
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 19:
			if (PlayerPrefs.GetInt("Currency")>=18000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-18000);					
                    PlayerPrefs.SetInt("CAR19",1);             
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		case 20:
			if (PlayerPrefs.GetInt("Currency")>=20000){
                    PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")-20000);					
                    PlayerPrefs.SetInt("CAR20",1);               
			}
			else{
				purchaseCashSprite.GetComponent<TweenPosition>().PlayForward();
			}
			break;
		}
	}
}
