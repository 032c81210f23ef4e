/*
 * Shows the end-of-run results and pays the player for them. DisplayResults reads the run totals
 * from the scene's HR_PlayerHandler, converts each category to money with multipliers from
 * HR_HighwayRacerProperties, writes the texts, adds the sum to the "Currency" preference, sets
 * achievement flags and keeps the sum in scoretemp. A rewarded video from Heyzap, AdMob or Unity
 * Ads then pays scoretemp once more, so DisplayResults must run first or the reward adds 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class HR_Scoreboard : MonoBehaviour
{

    /// <summary>
    /// Hidden and replaced by doubleScoreLabel when the DOUBLESCORE preference is 1, because that
    /// run is already paid twice.
    /// </summary>
    public GameObject doubleMoneyButton;
    public GameObject doubleScoreLabel;
    /// <summary>
    /// Set after the first Heyzap "available" callback shows an ad and not cleared here, so later
    /// "available" callbacks on this scoreboard do not call show again.
    /// </summary>
    private bool heyzaponce;
    //Scoreboard UI references
    [Header("UI Texts On Scoreboard")]
    public Text totalScore;
    public Text subTotalMoney;
    public Text totalMoney;
    public Text totalDistance;
    public Text totalNearMiss;
    public Text totalOverspeed;
    public Text totalOppositeDirection;
    public Text totalDistanceMoney;
    public Text totalNearMissMoney;
    public Text totalOverspeedMoney;
    public Text totalOppositeDirectionMoney;
    bool hello;
    /// <summary>
    /// Money earned this run, written by DisplayResults; every reward path adds it to Currency
    /// again and displays twice its value.
    /// </summary>
    private int scoretemp;
    public void Start()
    {
        // Loads a rewarded video up front so isRewardedVideoReady can already be true when
        // ViewVideoAd is pressed.
        Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
        Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;
    }

    // The AdMob instance outlives the scene, so its handler must not pay for a later scene.
    void OnDestroy()
    {
        Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
    }

    public void Update()
    {
        
        // Checked every frame; clearing the flag at once means the doubled total is written once
        // each time SHARE becomes 1, and no currency is added here.
        if(PlayerPrefs.GetInt("SHARE") == 1)
        {
            totalMoney.text = (scoretemp + scoretemp).ToString();
            PlayerPrefs.SetInt("SHARE",0);

        }
    }
    void onRewardedEvent(string eventName, string msg)
    {




        if (eventName == AdmobEvent.onRewarded)
        {
            

            PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + scoretemp);
            totalMoney.text = Mathf.Floor(scoretemp + scoretemp).ToString();
        }

    }
    public int totalDistanceMoneyMP
    {

        get { return HR_HighwayRacerProperties.Instance._totalDistanceMoneyMP; }
    }

    public int totalNearMissMoneyMP
    {

        get { return HR_HighwayRacerProperties.Instance._totalNearMissMoneyMP; }
    }

    public int totalOverspeedMoneyMP
    {

        get { return HR_HighwayRacerProperties.Instance._totalOverspeedMoneyMP; }
    }
    public int totalOppositeDirectionMP
    {

        get { return HR_HighwayRacerProperties.Instance._totalOppositeDirectionMP; }
    }
    //Setup the scoreboard when the game is over and displayed the results
    public void DisplayResults()
    {

        //Setup the total results gathered in each category for the player
        HR_PlayerHandler player = FindObjectOfType<HR_PlayerHandler>();


        totalScore.text = Mathf.Floor(player.score).ToString("F0");
        totalDistance.text = player.distance.ToString("F2");
        totalNearMiss.text = player.nearMisses.ToString("F0");
        totalOverspeed.text = player.highSpeedTotal.ToString("F1");
        totalOppositeDirection.text = player.opposideDirectionTotal.ToString("F1");
        totalDistanceMoney.text = Mathf.Floor(player.distance * totalDistanceMoneyMP).ToString("F0");
        totalNearMissMoney.text = Mathf.Floor(player.nearMisses * totalNearMissMoneyMP).ToString("F0");
        totalOverspeedMoney.text = Mathf.Floor(player.highSpeedTotal * totalOverspeedMoneyMP).ToString("F0");
        totalOppositeDirectionMoney.text = Mathf.Floor(player.opposideDirectionTotal * totalOppositeDirectionMP).ToString("F0");
        // Each category pays its amount times its multiplier, floored except for the near-miss
        // term; e.g. distance 12.5 at 100 gives 1250 and 4 near misses at 50 give 200, so with the
        // other two at 0 the total reads 1450.
        totalMoney.text = (Mathf.Floor(player.distance * totalDistanceMoneyMP) +
            player.nearMisses * totalNearMissMoneyMP + Mathf.Floor(player.highSpeedTotal * totalOverspeedMoneyMP) +
            Mathf.Floor(player.opposideDirectionTotal * totalOppositeDirectionMP)).ToString("F0");

           

        // The same sum is recomputed for the text, this credit, scoretemp and the DOUBLESCORE
        // credit, so a formula change must touch all four.
        PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency", 0) + Mathf.FloorToInt(Mathf.Floor(player.distance * totalDistanceMoneyMP) + player.nearMisses * totalNearMissMoneyMP + Mathf.Floor(player.highSpeedTotal * totalOverspeedMoneyMP) + Mathf.Floor(player.opposideDirectionTotal * totalOppositeDirectionMP)));
        scoretemp = Mathf.FloorToInt(Mathf.Floor(player.distance * totalDistanceMoneyMP) + player.nearMisses * totalNearMissMoneyMP + Mathf.Floor(player.highSpeedTotal * totalOverspeedMoneyMP) + Mathf.Floor(player.opposideDirectionTotal * totalOppositeDirectionMP));

        // Thresholds are strict and cumulative: a distance of exactly 30 sets ACH5 but not ACH6,
        // while 150 sets ACH5 through ACH8; flags are only set to 1 here, never cleared.
        if (player.distance > 10)
        {

            PlayerPrefs.SetInt("ACH5", 1);

        }
        if (player.distance > 30)
        {

            PlayerPrefs.SetInt("ACH6", 1);

        }
        if (player.distance > 50)
        {

            PlayerPrefs.SetInt("ACH7", 1);

        }
        if (player.distance > 100)
        {

            PlayerPrefs.SetInt("ACH8", 1);

        }
        if (player.distance > 200)
        {

            PlayerPrefs.SetInt("ACH9", 1);

        }


        if (player.nearMisses > 10)
        {

            PlayerPrefs.SetInt("ACH10", 1);

        }
        if (player.nearMisses > 20)
        {

            PlayerPrefs.SetInt("ACH11", 1);

        }
        if (player.nearMisses > 50)
        {

            PlayerPrefs.SetInt("ACH12", 1);

        }
        if (player.opposideDirectionTotal > 10)
        {

            PlayerPrefs.SetInt("ACH13", 1);

        }
        if (player.opposideDirectionTotal > 20)
        {

            PlayerPrefs.SetInt("ACH14", 1);

        }
        if (player.opposideDirectionTotal > 60)
        {

            PlayerPrefs.SetInt("ACH15", 1);

        }
        if (player.highSpeedTotal > 30)
        {

            PlayerPrefs.SetInt("ACH16", 1);

        }
        if (player.highSpeedTotal > 60)
        {

            PlayerPrefs.SetInt("ACH17", 1);

        }


        // With DOUBLESCORE set, the run's money is credited a second time right away and the
        // double-money offer is hidden.
        if (PlayerPrefs.GetInt("DOUBLESCORE") == 1)
        {
            PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency", 0) + Mathf.FloorToInt(Mathf.Floor(player.distance * totalDistanceMoneyMP) + player.nearMisses * totalNearMissMoneyMP + Mathf.Floor(player.highSpeedTotal * totalOverspeedMoneyMP) + Mathf.Floor(player.opposideDirectionTotal * totalOppositeDirectionMP)));
            doubleMoneyButton.SetActive(false);
            doubleScoreLabel.SetActive(true);
        }

        // BroadcastMessage then calls Animate and GetNumber on this object and its children,
        // logging an error with default options if none has that method.
        PlayerPrefs.SetInt("TEMPSCORE", scoretemp);
        gameObject.BroadcastMessage("Animate");
        gameObject.BroadcastMessage("GetNumber");
    }

    /// <summary>
    /// Tries providers in order: Heyzap if an incentivized ad is available, else a ready AdMob
    /// video, else Unity Ads in the rewardedVideoZone zone.
    /// </summary>
    public void ViewVideoAd()
    {

        if (Heyzap.HZIncentivizedAd.isAvailable())
        {
            // The listener does the showing: an "available" state calls show the first time, and a
            // completed incentivized result pays scoretemp.
            Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string state, string tag)
            {
                if (state.Equals("available") && heyzaponce == false)
                {
                    Heyzap.HZIncentivizedAd.show();
                    heyzaponce = true;
                }
                if (state.Equals("incentivized_result_complete"))
                {
                    
                    PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + scoretemp);
                    totalMoney.text = Mathf.Floor(scoretemp + scoretemp).ToString();
                }
            };
            
            Heyzap.HZIncentivizedAd.setDisplayListener(listener);

        }
        else if (Admob.Instance().isRewardedVideoReady())
        {

            Admob.Instance().showRewardedVideo();
        }
        else
        {
            ShowAD("rewardedVideoZone");
        }

        // Runs on every branch, requesting another Heyzap ad after each press.
        Heyzap.HZIncentivizedAd.fetch();

    }
    public void ShowAD(string zone = "rewardedVideoZone")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;
        Advertisement.Show(zone, options);
    }



    private void AdCallbackHandler(ShowResult result)
    {
        // Only Finished pays; Skipped and Failed just log, leaving Currency and the text
        // unchanged.
        switch (result)
        {
            case ShowResult.Finished:
                PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + scoretemp);
                totalMoney.text = Mathf.Floor(scoretemp + scoretemp).ToString();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }



}
