/*
 * Checks the current level's goal each frame. levelNumber, a static set elsewhere, picks a case:
 * 1–10 for distance, 11–20 for speed, 21–30 for score and 31–40 for close calls. Each case writes
 * the target text. Once the player handler's figure reaches the goal, it sets
 * General.levelComplete, stores an unlock key for the next level and raises a LeaderboardManager
 * achievement flag. An intro label shows the target for three seconds before the regular label
 * takes over.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// Found with FindObjectOfType in Start, and again in each frame while it is missing.
	/// </summary>
	public HR_PlayerHandler handler;

	/// <summary>
	/// These hold the player's current figures copied from the handler; the goals themselves are
	/// literals in the switch.
	/// </summary>
	public int targetcloseCalls;
	public float targetspeed;
	public float targetDistance;
	public float targetpoints;

	public Text targetLabel;
	public Text targetLabel2;

	/// <summary>
	/// Static, so it survives scene loads; a value that matches no case, including 0, leaves every
	/// goal unchecked.
	/// </summary>
	public static int levelNumber;

	// Use this for initialization
	void Start () {
		handler = FindObjectOfType<HR_PlayerHandler>();

		// targetLabel starts hidden so that at first only the intro label shows the goal.
		targetLabel.enabled = false;

	}
	
	
	/// <summary>
	/// Seconds the intro label stays up.
	/// </summary>
	public float timer = 3;
	// Update is called once per frame
	void Update () {
		if (!handler)
			handler = FindObjectOfType<HR_PlayerHandler>();



		// Counts down while targetLabel2 is shown; at 0 it hides and targetLabel appears, which
		// ends this block. At 60 frames per second, 3 seconds take about 180 frames.
		if (targetLabel2.enabled){
			if (timer >= 0){
				timer -= Time.deltaTime;
			}

			if (timer <= 0){
				targetLabel2.enabled = false;
				targetLabel.enabled = true;
			}
		}

		// Copied before the switch writes the text, so targetLabel2 shows what the previous frame
		// set.
		targetLabel2.text = targetLabel.text;

		// Until the player spawns the figures stay at 0, which meets no target.
		if (handler){
		targetcloseCalls = handler.nearMisses;
		targetspeed = handler.speed;
		targetDistance = handler.distance;
		targetpoints = handler.score;
		}



		// The checks repeat every frame, so after a goal is met its flags and keys are written
		// again each frame.
		switch (levelNumber){

			//distance stage
			case 1: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 5.00 KMs";
				// The check is >=, so reaching the exact target counts: a distance of 5 completes
				// level 1 and stores DISTANCELV2 = 1.
				if (targetDistance >= 5){
				// Setting this static flag is the whole signal; General.Update picks it up to
				// relabel the screen and show an ad.
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV2", 1);
				// Achievement flags run across the series: distance uses ach1–ach10, close calls
				// ach11–ach20, score ach21–ach30 and speed ach31–ach40.
				LeaderboardManager.ach1 = true;
				}
				break;

			case 2: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 10.00 KMs";
				// Same pattern: a distance of 10 completes level 2 and unlocks DISTANCELV3.
				if (targetDistance >= 10){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV3", 1);
				LeaderboardManager.ach2 = true;
			}
				break;

			case 3: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 15.00 KMs";
				if (targetDistance >= 15){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV4", 1);
				LeaderboardManager.ach3 = true;
			}
				break;

			case 4: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 20.00 KMs";
				// Distance thresholds for levels 1–10 are 5, 10, 15, 20, 30, 50, 100, 200, 400 and
				// 500.
				if (targetDistance >= 20){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV5", 1);
				LeaderboardManager.ach4 = true;
			}
				break;

			case 5: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 30.00 KMs";
				if (targetDistance >= 30){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV6", 1);
				LeaderboardManager.ach5 = true;
			}
				break;

			case 6: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 50.00 KMs";
				if (targetDistance >= 50){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV7", 1);
				LeaderboardManager.ach6 = true;
			}
				break;

			case 7: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 100.00 KMs";
				if (targetDistance >= 100){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV8", 1);
				LeaderboardManager.ach7 = true;
			}
				break;

			case 8: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 200.00 KMs";
				if (targetDistance >= 200){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV9", 1);
				LeaderboardManager.ach8 = true;
			}
				break;

			case 9: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 400.00 KMs";
				if (targetDistance >= 400){
				General.levelComplete = true;
				PlayerPrefs.SetInt("DISTANCELV10", 1);
				LeaderboardManager.ach9 = true;
			}
				break;

			case 10: 
			//RUN A SPECIAL DISTANCE
				targetLabel.text = "TARGET : Run for 500.00 KMs";
				// The last distance level writes no unlock key, only the achievement.
				if (targetDistance >= 500){
				General.levelComplete = true;
				LeaderboardManager.ach10 = true;
			}
				break;
				
			//OVERTAAKE STAGE
			case 31: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 5 Close Calls";
				// Close calls come from handler.nearMisses; 5 completes level 31 and unlocks
				// OVERTAKELV2.
				if (targetcloseCalls >= 5){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV2", 1);
					LeaderboardManager.ach11 = true;
				}
				break;

			case 32: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 10 Close Calls";
				// Close-call thresholds for levels 31–37 are 5, 10, 15, 20, 30, 50 and 100, each
				// unlocking the next OVERTAKELV key.
				if (targetcloseCalls >= 10){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV3", 1);
					LeaderboardManager.ach12 = true;
				}
				break;

			case 33: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 15 Close Calls";
				if (targetcloseCalls >= 15){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV4", 1);
					LeaderboardManager.ach13 = true;
				}
				break;

			case 34: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 20 Close Calls";
				if (targetcloseCalls >= 20){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV5", 1);
					LeaderboardManager.ach14 = true;
				}
				break;

			case 35: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 30 Close Calls";
				if (targetcloseCalls >= 30){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV6", 1);
					LeaderboardManager.ach15 = true;
				}
				break;

			case 36: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 50 Close Calls";
				if (targetcloseCalls >= 50){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV7", 1);
					LeaderboardManager.ach16 = true;
				}
				break;

			case 37: 
			//OVERTAKE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Achieve 100 Close Calls";
				if (targetcloseCalls >= 100){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV8", 1);
					LeaderboardManager.ach17 = true;
				}
				break;

			case 38: 
			//OVERTAKE A SPECIAL AMOUNT IN A DISTANCE
				targetLabel.text = "TARGET : Achieve 10 Close Calls within 5 KMs";
				// Cases 38–40 add a limit: passing the distance ends the run as game over. Both
				// checks run in the same frame, so a distance of 5 with 10 close calls sets both
				// gameOver and levelComplete.
				if (targetDistance >= 5)
					General.gameOver = true;

				if (targetcloseCalls >= 10){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV9", 1);
					LeaderboardManager.ach18 = true;
				}
				break;

			case 39: 
			//OVERTAKE A SPECIAL AMOUNT IN A DISTANCE
				targetLabel.text = "TARGET : Achieve 20 Close Calls within 10 KMs";
				// Level 39 needs 20 close calls before the distance reaches 10; at distance 10
				// with 19 close calls, only gameOver is set.
				if (targetDistance >= 10)
					General.gameOver = true;

				if (targetcloseCalls >= 20){
					General.levelComplete = true;
					PlayerPrefs.SetInt("OVERTAKELV10", 1);
					LeaderboardManager.ach19 = true;
				}
				break;

			case 40: 
			//OVERTAKE A SPECIAL AMOUNT IN A DISTANCE
				targetLabel.text = "TARGET : Achieve 50 Close Calls within 25 KMs";
				if (targetDistance >= 25)
					General.gameOver = true;

				// Like cases 10 and 30, the final close-call level stores no unlock key.
				if (targetcloseCalls >= 50){
					General.levelComplete = true;
					LeaderboardManager.ach20 = true;
				}
				break;
				
			//SCORE
			case 21: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 100 Points";
				// Score comes from handler.score; 100 completes level 21 and unlocks SCORELV2.
				if (targetpoints >= 100){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV2", 1);
					LeaderboardManager.ach21 = true;
				}
				break;

			case 22: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 200 Points";
				// Score thresholds for levels 21–30 are 100, 200, 500, 800, 1000, 2000, 5000,
				// 10000, 15000 and 20000.
				if (targetpoints >= 200){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV3", 1);
					LeaderboardManager.ach22 = true;
				}
				break;

			case 23: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 500 Points";
				if (targetpoints >= 500){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV4", 1);
					LeaderboardManager.ach23 = true;
				}
				break;

			case 24: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 800 Points";
				if (targetpoints >= 800){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV5", 1);
					LeaderboardManager.ach24 = true;
				}
				break;

			case 25: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 1000 Points";
				if (targetpoints >= 1000){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV6", 1);
					LeaderboardManager.ach25 = true;
				}
				break;

			case 26: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 2000 Points";
				if (targetpoints >= 2000){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV7", 1);
					LeaderboardManager.ach26 = true;
				}
				break;

			case 27: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 5000 Points";
				if (targetpoints >= 5000){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV8", 1);
					LeaderboardManager.ach27 = true;
				}
				break;

			case 28: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 10000 Points";
				if (targetpoints >= 10000){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV9", 1);
					LeaderboardManager.ach28 = true;
				}
				break;

			case 29: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 15000 Points";
				if (targetpoints >= 15000){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SCORELV10", 1);
					LeaderboardManager.ach29 = true;
				}
				break;

			case 30: 
			// SCORE A SPECIAL AMOUNT
				targetLabel.text = "TARGET : Score 20000 Points";
				// The last score level stores no unlock key.
				if (targetpoints >= 20000){
					General.levelComplete = true;
					LeaderboardManager.ach30 = true;
				}
				break;
				
			//SPEED MILE
			case 11: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 100 KM/H";
				// handler.speed is compared directly; 100 completes level 11 and unlocks SPEEDLV2.
				if (targetspeed >= 100){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV2", 1);
					LeaderboardManager.ach31 = true;
				}
				break;

			case 12: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 150 KM/H";
				// Speed thresholds for levels 11–20 are 100, 150, 180, 200, 220, 250, 280, 300,
				// 320 and 360.
				if (targetspeed >= 150){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV3", 1);
					LeaderboardManager.ach32 = true;
				}
				break;

			case 13: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 180 KM/H";
				if (targetspeed >= 180){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV4", 1);
					LeaderboardManager.ach33 = true;
				}
				break;

			case 14: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 200 KM/H";
				if (targetspeed >= 200){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV5", 1);
					LeaderboardManager.ach34 = true;
				}
				break;

			case 15: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 220 KM/H";
				if (targetspeed >= 220){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV6", 1);
					LeaderboardManager.ach35 = true;
				}
				break;

			case 16: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 250 KM/H";
				if (targetspeed >= 250){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV7", 1);
					LeaderboardManager.ach36 = true;
				}
				break;

			case 17: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 280 KM/H";
				if (targetspeed >= 280){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV8", 1);
					LeaderboardManager.ach37 = true;
				}
				break;

			case 18: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 300 KM/H";
				if (targetspeed >= 300){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV9", 1);
					LeaderboardManager.ach38 = true;
				}
				break;

			case 19: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 320 KM/H";
				if (targetspeed >= 320){
					General.levelComplete = true;
					PlayerPrefs.SetInt("SPEEDLV10", 1);
					LeaderboardManager.ach39 = true;
				}
				break;

			case 20: 
			// REACH A SPECIAL SPEED
				targetLabel.text = "TARGET : Reach 360 KM/H";
				if (targetspeed >= 360){
					// The key written for this speed level is LEVEL17, not a SPEEDLV key.
					General.levelComplete = true;
					PlayerPrefs.SetInt("LEVEL17", 1);
					LeaderboardManager.ach40 = true;
				}
				break;
		}
	}
}
