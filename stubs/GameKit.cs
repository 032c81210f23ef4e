// Plain stand-ins for the car controller and the gameplay kit this game was built on, paid assets that no
// registry serves: the controller's tuning fields, the player's run figures (set by whoever drives: the
// host, a test), the scene manager that spawns the player and ends a run (keeping each mode's best score),
// and the kit's money settings.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float maxspeed;
	public float highspeedsteerAngle;
	public float brake;
}

public class HR_PlayerHandler : MonoBehaviour
{
	public float score;
	public float distance;
	public float speed;
	public float highSpeedTotal;
	public float opposideDirectionTotal;
	public int nearMisses;
}

public class HR_GamePlayHandler : MonoBehaviour
{
	bool ended;

	/// <summary>A new player, named for the car saved in LASTSELECTEDCAR (zero-based).</summary>
	public void SpawnCar()
	{
		GameObject player = new GameObject("Car" + (PlayerPrefs.GetInt("LASTSELECTEDCAR") + 1));
		player.tag = "Player";
		player.AddComponent<HR_PlayerHandler>();
	}

	/// <summary>Ends the run as the kit does, once, when the run is over: the player's score is kept as the best
	/// of the mode in SelectedModeIndex (0 one-way, 1 two-way, 2 time trial) when it beats it, and the
	/// scoreboard shows the results.</summary>
	void Update()
	{
		if (ended || !(General.gameOver || General.levelComplete))
			return;
		ended = true;
		string best = new[] { "bestScoreOneWay", "bestScoreTwoWay", "bestScoreTimeAttack" }[PlayerPrefs.GetInt("SelectedModeIndex")];
		HR_PlayerHandler player = FindObjectOfType<HR_PlayerHandler>();
		if (player && (int)player.score > PlayerPrefs.GetInt(best))
			PlayerPrefs.SetInt(best, (int)player.score);
		HR_Scoreboard scoreboard = FindObjectOfType<HR_Scoreboard>();
		if (scoreboard)
			scoreboard.DisplayResults();
	}
}

/// <summary>The kit's money per unit of each run figure.</summary>
public class HR_HighwayRacerProperties
{
	public static readonly HR_HighwayRacerProperties Instance = new HR_HighwayRacerProperties();
	public int _totalDistanceMoneyMP = 10;
	public int _totalNearMissMoneyMP = 20;
	public int _totalOverspeedMoneyMP = 5;
	public int _totalOppositeDirectionMP = 5;
}
