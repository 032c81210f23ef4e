/*
 * Runs a reward wheel driven by a WheelJoint2D motor, plus three cooldown-gated buttons that
 * credit the PlayerPrefs Currency key. SpinButton starts the motor, Update lets it run for timer
 * seconds, then eases it to zero and reads the wheel's final angle into reward, and ClaimReward
 * pays it out and stamps the time. TimeCheck re-enables the gift, static-ad and video-ad buttons
 * once their stored timestamps are 12 hours, 2 minutes and 5 minutes old.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.Advertisements;

public class SpinningWheel : MonoBehaviour 
{



public UIPanel spinWheelPanel;
public UILabel rewardLabel;


public UILabel timerLabel;		

public UILabel StaticTimerLabel;
public UILabel VideoTimerLabel;


public UISprite freeGiftPanel;

public GameObject videoButton;
public GameObject staticButton;
public GameObject freeGiftButton;

public GameObject pivotPoint;
public GameObject spinButton;
public GameObject claimRewardButton;
public GameObject wheel;

/// <summary>
/// Motor settings kept between frames; SpinButton fills it and the slowdown in Update edits its
/// speed and writes it back to the joint.
/// </summary>
private JointMotor2D tempMotor;

private int reward;
public bool spin;
public bool stopSpin;
public bool giveinaam;

/// <summary>
/// Seconds of full-speed spin before slowing starts; Update resets it to 3 when it runs out.
/// </summary>
private float timer = 3;
private float value;

void Start () 
{
	admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
	admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;



	// Only on the first run, where the flag key is missing and reads as 0, CLICKABLE is set to 1.
	if (PlayerPrefs.GetInt ("PEHLIDAFA") != 1) 
	{		
		PlayerPrefs.SetInt ("CLICKABLE", 1);	
		PlayerPrefs.SetInt ("PEHLIDAFA", 1);	
	}


}

// The AdMob instance outlives the scene, so its handler must not pay for a later scene.
void OnDestroy ()
{
	admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
}

private bool heyzaponce;

private void onRewardedEvent(string eventName, string msg)
{
	// Credits 500 and starts the video cooldown as soon as the AdMob rewarded video reports it has
	// started.
	if(eventName == admob.AdmobEvent.onRewardedVideoStarted)
	{

		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency")+500);

		PlayerPrefs.SetString ("VIDEOTIME", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			



		videoButton.GetComponent<BoxCollider>().enabled = false;


	}
}



void Update () 
{
TimeCheck ();

	if (spin == true) 
	{
		if (timer >= 0) 
		{
		timer -= Time.deltaTime;	
		}

		if (timer <= 0) 
		{
			timer = 3;
			spin = false;
			stopSpin = true;
		}
	}
		

	if (stopSpin == true) 
	{
	
		if (pivotPoint.GetComponent<WheelJoint2D> ().motor.motorSpeed != 0) 
		{
			// Speed drops at a rate picked anew each frame from 20 to 79 per second, as the int
			// Random.Range excludes its max; a 400 start at about 50 per second stops in about 8
			// seconds.
			value = Mathf.MoveTowards(tempMotor.motorSpeed, 0, Time.deltaTime * (UnityEngine.Random.Range (20, 80)));		
			tempMotor.motorSpeed = value;
			pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;
		} 

		else 
		{
			// MoveTowards lands exactly on 0, so this branch is reached and the reward is read
			// once.
			stopSpin = false;
			giveinaam = true;
		}
	}

	if (giveinaam == true) 
	{
			// The wheel's z angle, from 0 up to 360, picks one of eight 45-degree segments. An
			// angle of exactly 0 matches none, so reward and the label keep their earlier values.
			if (wheel.transform.localEulerAngles.z > 0 && wheel.transform.localEulerAngles.z <= 45)
			{			
			reward = 10;
			rewardLabel.text = "Earned $ " + reward.ToString ();
		 	}

		
			else if (wheel.transform.localEulerAngles.z > 45 && wheel.transform.localEulerAngles.z <= 90)
			{
			reward = 80;
			rewardLabel.text = "Earned $ " + reward.ToString ();
		 	}

		else if (wheel.transform.localEulerAngles.z > 90 && wheel.transform.localEulerAngles.z <= 135)
			{
			reward = 20;
			rewardLabel.text = "Earned $ " + reward.ToString ();
		 	}

		else if (wheel.transform.localEulerAngles.z > 135 && wheel.transform.localEulerAngles.z <= 180)
			{
			reward = 0;			
			rewardLabel.text = "NO REWARD";
			}

		else if (wheel.transform.localEulerAngles.z > 180 && wheel.transform.localEulerAngles.z <= 225)
			{
			reward = 50;			
			rewardLabel.text = "Earned $ " + reward.ToString ();
			}

		else if (wheel.transform.localEulerAngles.z > 225 && wheel.transform.localEulerAngles.z <= 270)
			{
			reward = 100;			
			rewardLabel.text = "Earned $ " + reward.ToString ();
			}			

		else if (wheel.transform.localEulerAngles.z > 270 && wheel.transform.localEulerAngles.z <= 315)
			{
			reward = 30;			
			rewardLabel.text = "Earned $ " + reward.ToString ();
			}

		else if (wheel.transform.localEulerAngles.z > 315 && wheel.transform.localEulerAngles.z <= 360)
			{
			reward = 0;			
			rewardLabel.text = "NO REWARD";
			}


			// Cleared after one pass so the payout is computed once per spin; the claim button
			// then waits for ClaimReward.
			claimRewardButton.SetActive (true);
			giveinaam = false;
	}
}

public void FreeGiftButton()
{
	spinWheelPanel.GetComponent <TweenAlpha> ().PlayForward ();
	freeGiftPanel.GetComponent <TweenPosition> ().PlayReverse ();		

}

/// <summary>
/// Random.Range with ints gives a start speed from 300 to 499.
/// </summary>
public void SpinButton()
{
	spin = true;	
	tempMotor.motorSpeed = UnityEngine.Random.Range(300,500);
	tempMotor.maxMotorTorque = 1000;
	pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;	

	spinButton.SetActive (false);

}

public void ClaimReward()
{


		// Adds the amount fixed by the last stopped spin, then stores the time so TimeCheck keeps
		// the gift button disabled for 12 hours.
		spinWheelPanel.GetComponent <TweenAlpha> ().PlayReverse ();		
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + reward);
	
		claimRewardButton.SetActive (false);

		PlayerPrefs.SetInt("CLICKABLE",0);
		PlayerPrefs.SetString ("HELLO", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			


		freeGiftButton.GetComponent<BoxCollider>().enabled = false;
			
}

/// <summary>
/// Called every frame. It parses the stored timestamps, which were written with Convert.ToString,
/// so reading and writing both use the invariant culture.
/// </summary>
public void TimeCheck()
{

//------------------FREE GIFT-------------------
	if (PlayerPrefs.HasKey ("HELLO")) 
	{
		
		DateTime oldDate = Convert.ToDateTime (PlayerPrefs.GetString ("HELLO"), CultureInfo.InvariantCulture);			
		DateTime newDate = DateTime.Now;				
		TimeSpan Difference = newDate.Subtract (oldDate);				

		if (Difference.TotalHours >= 12) 
		{
		freeGiftButton.GetComponent<BoxCollider>().enabled = true;
		timerLabel.text = "SPIN THE WHEEL AND GET FREE CASH UPTILL $500";
		}
	
		else 
		{
				
		// Counts down to the 12-hour mark from the parts of the elapsed span. For example 3 h 20
		// min 15 s elapsed gives 8 : 39 : 44.
		timerLabel.text = (11 - Difference.Hours).ToString() + " : " + (59 - Difference.Minutes).ToString() + " : " + (59 - Difference.Seconds).ToString();   				
		}
	} 

	else 
	{		
		freeGiftButton.GetComponent<BoxCollider>().enabled = true;

	}
	


//-------------------STATIC ADS------------------
	if (PlayerPrefs.HasKey ("STATICTIME")) 
	{
		
		DateTime oldDate = Convert.ToDateTime (PlayerPrefs.GetString ("STATICTIME"), CultureInfo.InvariantCulture);			
		DateTime newDate = DateTime.Now;				
		TimeSpan Difference = newDate.Subtract (oldDate);

		// The else branch leaves the collider as it is, so the button stays off until two minutes
		// have passed. For example 45 s elapsed shows 00 : 1 : 14.
		if (Difference.TotalMinutes >= 2) 
		{
			staticButton.GetComponent<BoxCollider>().enabled = true;
			StaticTimerLabel.text = "WATCH STATIC AD TO GET INSTANT CASH REWARD OF $50";
		}
		
		else 
		{
			StaticTimerLabel.text =  "00" + " : " + (1 - Difference.Minutes).ToString() + " : " + (59 - Difference.Seconds).ToString();   				
		}
	} 
	
	else 
	{
		staticButton.GetComponent<BoxCollider>().enabled = true;
	}


//-------------------VIDEO ADS------------------
	
	if (PlayerPrefs.HasKey ("VIDEOTIME")) 
	{
			
		DateTime oldDate = Convert.ToDateTime (PlayerPrefs.GetString ("VIDEOTIME"), CultureInfo.InvariantCulture);			
		DateTime newDate = DateTime.Now;				
		TimeSpan Difference = newDate.Subtract (oldDate);
			
		// Same scheme with a 5-minute cooldown; 90 s elapsed shows 00 : 3 : 29.
		if (Difference.TotalMinutes >= 5) 
		{
		videoButton.GetComponent<BoxCollider>().enabled = true;
		VideoTimerLabel.text = "WATCH VIDEO AD TO GET FREE $500";
		}

		else 
		{
		VideoTimerLabel.text =  "00" + " : " + (4 - Difference.Minutes).ToString() + " : " + (59 - Difference.Seconds).ToString();   				
		}
	} 
	
	else 
	{
		videoButton.GetComponent<BoxCollider>().enabled = true;
	}

}

public void ViewStaticAD()
{
	// Either network branch credits 50 and starts the 2-minute cooldown when the show is
	// requested; AdMob is used if an interstitial is ready, otherwise StartApp.
	if (admob.Admob.Instance().isInterstitialReady()) 
	{
		admob.Admob.Instance().showInterstitial();
		admob.Admob.Instance().loadInterstitial();

		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency")+50);

		PlayerPrefs.SetString ("STATICTIME", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			
		staticButton.GetComponent<BoxCollider>().enabled = false;
	} 
	
	else 
	{
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
		
			PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 50);
		
			PlayerPrefs.SetString ("STATICTIME", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			
			staticButton.GetComponent<BoxCollider>().enabled = false;
	}
}

public void ViewVideoAd()
{
	// Heyzap is tried first, then an AdMob rewarded video, then Unity Ads. In the Heyzap branch
	// nothing is shown here; the listener shows the ad when it receives an available state.
	if (Heyzap.HZIncentivizedAd.isAvailable()) 
	{				
				Heyzap.HZIncentivizedAd.AdDisplayListener listener = 
												(string state, string tag) =>
			{
				// Once heyzaponce is true, a later available state does not show the ad again.
				if( state.Equals("available") && !heyzaponce )
				{									
					Heyzap.HZIncentivizedAd.show();
					heyzaponce = true;
				}

				if (state.Equals("fetch_failed")) 
				{
				}

				if (state.Equals("incentivized_result_complete")) 
				{
					PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency") + 500);

					PlayerPrefs.SetString ("VIDEOTIME", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			
					videoButton.GetComponent<BoxCollider>().enabled = false;
				}		
			}; 
			Heyzap.HZIncentivizedAd.setDisplayListener (listener);	

	}


	else if (admob.Admob.Instance().isRewardedVideoReady()) 
	{
		// The payout for this path comes from onRewardedEvent, not from this method.
		admob.Admob.Instance().showRewardedVideo();
		admob.Admob.Instance().loadRewardedVideo("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");


	} 
		
	else 
	{
		ShowAD("rewardedVideoZone");
	}

	Heyzap.HZIncentivizedAd.fetch();
}

public void ShowAD(string zone = "rewardedVideoZone")
{
	ShowOptions options = new ShowOptions();
	options.resultCallback = AdCallbackHandler;
	Advertisement.Show(zone, options);
}

/// <summary>
/// Only a finished view pays; skipped and failed views just log.
/// </summary>
void AdCallbackHandler(ShowResult result)
{
	switch(result)
	{
		case ShowResult.Finished:
		PlayerPrefs.SetInt ("Currency", PlayerPrefs.GetInt ("Currency")+500);

		PlayerPrefs.SetString ("VIDEOTIME", Convert.ToString (DateTime.Now, CultureInfo.InvariantCulture));			


		videoButton.GetComponent<BoxCollider>().enabled = false;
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
