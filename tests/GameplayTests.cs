/*
 * Drives the game's scenes headlessly with xUnit, using Play's helpers to start or load a scene,
 * advance time, press named buttons and read fake ad networks and PlayerPrefs. Each test starts a
 * scene, optionally through a setup callback that runs before the scene is built. It then changes
 * player fields or General's static outcome flags, waits at least one frame so the scene's own
 * updates react, and asserts on UI text, saved prefs, cash and ads. The cases cover pausing, level
 * targets, scoreboard payouts, car customisation and scenery.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Play;

public class GameplayTests
{
	/// <summary>
	/// Looked up again on every access, so it reads null after the player is destroyed and finds a
	/// car spawned later.
	/// </summary>
	static HR_PlayerHandler Player { get { return Find<HR_PlayerHandler>(); } }

	static void Load(int level)
	{
		Application.LoadLevel(level);
		// The short wait lets the new scene's startup code run before a test asserts on it.
		Wait(0.04f);
	}

	[Fact]
	public void LoadingSwapsTheGameplayBannerForItsOwnShowsAnInterstitialAndLoadsAfterFourSeconds()
	{
		Start(0);
		Load(3);
		Assert.Equal(new[] { "GamePlay" }, AdNetworks.banners);
		Press("MainMenu");
		Wait(Scenes.FrameLength);
		Assert.Equal(new[] { "Loading" }, AdNetworks.banners);
		Assert.Equal("AdMob interstitial", AdNetworks.shown.Last());
		// Scene 12 is the loading scene; it is still shown at 3.9 s and has handed over to scene 0
		// by 4.1 s.
		Wait(3.9f);
		Assert.Equal(12, Application.loadedLevel);
		Wait(0.2f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EscapePausesTheRunNoResumesPauseShowsAnAdAndRestartReloadsThroughLoading()
	{
		Start(0);
		Load(3);
		General general = Find<General>();
		// Key opens the quit panel and freezes time; answering No restores a time scale of 1.
		Key();
		Assert.Equal(0, Time.timeScale);
		Assert.True(general.quitPanel.activeSelf);
		Press("QuitGameNo");
		Assert.Equal(1, Time.timeScale);
		Assert.False(general.quitPanel.activeSelf);
		Key();
		Press("Resume");
		Assert.Equal(1, Time.timeScale);
		Press("PauseGame");
		Assert.Equal("Unity Ads video", AdNetworks.shown.Last());
		// Two presses in a row show different networks: a Unity Ads video first, then an AppLovin
		// interstitial.
		Press("PauseGame");
		Assert.Equal("AppLovin interstitial", AdNetworks.shown.Last());
		// The saved SOUND value must reach AudioListener.volume when Restart is pressed.
		PlayerPrefs.SetFloat("SOUND", 0.5f);
		Press("RestartGame");
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(12, Application.loadedLevel);
		Wait(4.1f);
		Assert.Equal(3, Application.loadedLevel);
		Key();
		Press("QuitGameYes");
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData(true, "GAMEOVER", "GARAGE", "Heyzap interstitial")]
	[InlineData(false, "LEVEL COMPLETE", "NEXT LEVEL", "AdMob interstitial")]
	public void OnChallengesTheResultPanelReadsTheOutcomeAndOneInterstitialShows(bool gameOver, string result, string button, string ad)
	{
		Start(0);
		LevelManager.levelNumber = 0;
		Load(13);
		// The outcome flags are set only after the level has loaded, then 0.1 s lets the result
		// panel and ad react.
		General.gameOver = gameOver;
		General.levelComplete = !gameOver;
		Wait(0.1f);
		General general = Find<General>();
		Assert.Equal(result, general.levelcompleteLabel.text);
		Assert.Equal(button, general.mainMenuLabel.text);
		// Only the ads ending in "interstitial" are compared, so exactly one interstitial may have
		// shown.
		Assert.Equal(new[] { ad }, AdNetworks.shown.Where(a => a.EndsWith("interstitial")));
		Assert.Equal(!gameOver, MenuScript.check);
	}

	[Fact]
	public void DistanceLevelEightCompletesAtTheDistanceItShowsAndTheMenuReturnsToTheChallenges()
	{
		// The callback sets the level before scene 13 is built, so its target is read from level
		// 8.
		Start(13, () => LevelManager.levelNumber = 8);
		LevelManager levels = Find<LevelManager>();
		Wait(Scenes.FrameLength);
		Assert.Equal("TARGET : Run for 200.00 KMs", levels.targetLabel2.text);
		Assert.True(levels.targetLabel2.enabled && !levels.targetLabel.enabled);
		// The intro label is shown first and gives way to the in-run label after three seconds.
		Wait(3);
		Assert.True(levels.targetLabel.enabled && !levels.targetLabel2.enabled);
		// 199 km must not finish the level; 200 km must finish it, set ach8 and save DISTANCELV9.
		Player.distance = 199;
		Wait(Scenes.FrameLength);
		Assert.False(General.levelComplete);
		Player.distance = 200;
		Wait(Scenes.FrameLength);
		Assert.True(General.levelComplete && LeaderboardManager.ach8);
		Assert.Equal(1, PlayerPrefs.GetInt("DISTANCELV9"));
		Wait(Scenes.FrameLength);
		Assert.Equal("200.00", Find<HR_Scoreboard>().totalDistance.text);
		Assert.Equal(2000, Cash);
		Press("MainMenu");
		// 4.8 s covers the loading scene before the menu opens on the challenges panel.
		Wait(4.8f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Menu.challangesSelection.alpha);
		Assert.Equal(0, Menu.mainPanel.alpha);
	}

	[Fact]
	public void APlayerWhoSpawnsLateSeesTheTargetAndCanStillMeetIt()
	{
		Start(0);
		Action build = Engine.scenes[13];
		// Wraps scene 13's builder so the player is destroyed right after the scene is built, as
		// if it had not spawned yet.
		Engine.scenes[13] = () => { build(); UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Player")); };
		LevelManager.levelNumber = 1;
		Load(13);
		Wait(Scenes.FrameLength);
		Assert.Null(Player);
		Assert.Equal("TARGET : Run for 5.00 KMs", Find<LevelManager>().targetLabel2.text);
		Find<HR_GamePlayHandler>().SpawnCar();
		Wait(Scenes.FrameLength);
		Player.distance = 5;
		Wait(Scenes.FrameLength);
		Assert.True(General.levelComplete);
	}

	[Theory]
	[InlineData(1, "distance", 5, "DISTANCELV2")]
	[InlineData(10, "distance", 500, null)]
	[InlineData(12, "speed", 150, "SPEEDLV3")]
	[InlineData(20, "speed", 360, "LEVEL17")]
	[InlineData(25, "score", 1000, "SCORELV6")]
	[InlineData(33, "nearMisses", 15, "OVERTAKELV4")]
	public void EachTargetCompletesAtItsFigureAndNotBelow(int level, string figure, float target, string key)
	{
		Start(13, () => LevelManager.levelNumber = level);
		FieldInfo field = typeof(HR_PlayerHandler).GetField(figure);
		// Sets the figure just under its target: ints get target - 1 and floats target - 0.01. For
		// example, 15 near misses becomes 14 and 5 km becomes 4.99.
		field.SetValue(Player, Convert.ChangeType(field.FieldType == typeof(int) ? target - 1 : target - 0.01f, field.FieldType));
		Wait(Scenes.FrameLength);
		Assert.False(General.levelComplete);
		field.SetValue(Player, Convert.ChangeType(target, field.FieldType));
		Wait(Scenes.FrameLength);
		Assert.True(General.levelComplete);
		// Level 10 completes but saves no key that the test checks.
		if (key != null)
			Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void OvertakeLevelFortyEndsTheRunAtItsDistance()
	{
		Start(13, () => LevelManager.levelNumber = 40);
		// With 49 near misses, reaching 25 km ends the run as game over rather than as a win.
		Player.nearMisses = 49;
		Player.distance = 24.9f;
		Wait(Scenes.FrameLength);
		Assert.False(General.gameOver);
		Player.distance = 25;
		Wait(Scenes.FrameLength);
		Assert.True(General.gameOver);
		Assert.False(General.levelComplete);
	}

	[Fact]
	public void TheScoreboardShowsAndCreditsTheRunOnceSetsAchievementsAndAVideoDoublesTheMoney()
	{
		Start(1, () => Cash = 1000);
		Player.score = 1234.6f;
		Player.distance = 12.37f;
		Player.nearMisses = 11;
		Player.highSpeedTotal = 31;
		Player.opposideDirectionTotal = 21;
		General.gameOver = true;
		Wait(0.1f);
		HR_Scoreboard board = Find<HR_Scoreboard>();
		// The score is shown as 1234, cut down from 1234.6. The money column is 123 for 12.37 km
		// (×10, cut down), 220 for 11 near misses (×20), 155 and 105 for 31 and 21 (×5), for a
		// total of 603.
		Assert.Equal(new[] { "1234", "12.37", "11", "31.0", "21.0", "123", "220", "155", "105", "603" }, new[] { board.totalScore, board.totalDistance, board.totalNearMiss, board.totalOverspeed, board.totalOppositeDirection,
			board.totalDistanceMoney, board.totalNearMissMoney, board.totalOverspeedMoney, board.totalOppositeDirectionMoney, board.totalMoney }.Select(t => t.text));
		// The run pays once: 1000 + 603.
		Assert.Equal(1603, Cash);
		Assert.Equal(603, PlayerPrefs.GetInt("TEMPSCORE"));
		Assert.Equal(new[] { 1, 0, 1, 0, 1, 1, 0, 1, 0 }, new[] { 5, 6, 10, 11, 13, 14, 15, 16, 17 }.Select(n => PlayerPrefs.GetInt("ACH" + n)));
		Press("ViewVideoAd");
		// The video pays 603 again, and the label then reads 1206.
		Assert.Equal(2206, Cash);
		Assert.Equal("1206", board.totalMoney.text);
		Assert.Equal("AdMob rewarded video", AdNetworks.shown.Last());
	}

	[Fact]
	public void AnAdMobVideoInALaterScenePaysOnlyThatScenesReward()
	{
		Start(0);
		foreach (float distance in new[] { 10f, 20f })
		{
			Load(1);
			Player.distance = distance;
			General.gameOver = true;
			Wait(Scenes.FrameLength);
		}
		// The first run's 100 is credited once, and the second run's 200 is credited at its end
		// and again for each of the two presses.
		Press("ViewVideoAd", "ViewVideoAd");
		Assert.Equal("AdMob rewarded video", AdNetworks.shown.Last());
		Assert.Equal(100 + 3 * 200, Cash);
		Assert.False(PlayerPrefs.HasKey("VIDEOTIME"));
	}

	[Fact]
	public void AchievementThresholdsAreStrictAndDoubleScoreCreditsTheRunTwice()
	{
		Start(1, () => PlayerPrefs.SetInt("DOUBLESCORE", 1));
		Player.distance = 10;
		Player.nearMisses = 10;
		Player.highSpeedTotal = 30;
		Player.opposideDirectionTotal = 10;
		General.levelComplete = true;
		Wait(Scenes.FrameLength);
		// Figures exactly at the thresholds unlock nothing, whereas 12.37, 11, 31 and 21 above did
		// unlock these keys.
		Assert.DoesNotContain(new[] { 5, 10, 13, 16 }, n => PlayerPrefs.HasKey("ACH" + n));
		// 100 + 200 + 150 + 50 = 500 for the run, credited twice because DOUBLESCORE is set.
		Assert.Equal(2 * (100 + 200 + 150 + 50), Cash);
		HR_Scoreboard board = Find<HR_Scoreboard>();
		Assert.False(board.doubleMoneyButton.activeSelf);
		Assert.True(board.doubleScoreLabel.activeSelf);
	}

	[Fact]
	public void SharingAfterARunAddsItsMoneyHidesTheButtonAndTheScoreboardShowsTheDoubleOnce()
	{
		Start(1);
		Player.distance = 20;
		General.gameOver = true;
		Wait(Scenes.FrameLength);
		ShareButtonScript share = Find<ShareButtonScript>();
		Press("ButtonShare");
		// A 20 km run pays 200, and sharing adds another 200.
		Assert.Equal(400, Cash);
		Assert.False(share.sharebutton.activeSelf);
		HR_Scoreboard board = Find<HR_Scoreboard>();
		Assert.Equal("400", board.totalMoney.text);
		// After the label is overwritten it stays 200, so the doubled total is written only once
		// and not every frame.
		board.totalMoney.text = "200";
		Wait(Scenes.FrameLength);
		Assert.Equal("200", board.totalMoney.text);
		Assert.Contains(AndroidJavaObject.calls, c => c.EndsWith("startActivity(android.content.Intent)"));
	}

	[Fact]
	public void ThePlayersCarWearsItsSavedPartsAndPaintAndTurnsLevelsIntoTheController()
	{
		Start(1, () =>
		{
			// Car index 2 reads its prefs under the CAR3 prefix.
			PlayerPrefs.SetInt("LASTSELECTEDCAR", 2);
			foreach (var (key, value) in new[] { ("SPOILER", 3), ("RIM", 2), ("PAINT", 4), ("SPEEDLEVEL", 5), ("HANDLINGLEVEL", 2) })
				PlayerPrefs.SetInt("CAR3" + key, value);
		});
		CarScript car = Find<CarScript>();
		// Returns the indices of the active children among a part's first ten.
		Func<GameObject, int[]> shown = part => Enumerable.Range(0, 10).Where(i => part.transform.GetChild(i).gameObject.activeSelf).ToArray();
		Assert.Equal(new[] { 3 }, shown(car.spoiler));
		Assert.Equal(new[] { 2 }, shown(car.tyreRL));
		// No HOOD pref is saved, so no hood child is active.
		Assert.Empty(shown(car.hood));
		Assert.Same(car.colors[4], car.body.GetComponent<MeshRenderer>().material);
		RCC_CarControllerV3 controller = car.GetComponent<RCC_CarControllerV3>();
		// Speed level 5 gives a top speed of 300 and handling level 2 a high-speed steer angle of
		// 13.2. Brake has no saved level and stays at 2000.
		Assert.Equal(300, controller.maxspeed);
		Assert.Equal(13.2f, controller.highspeedsteerAngle, 3);
		Assert.Equal(2000, controller.brake);
	}

	[Fact]
	public void LevelsAboveFiveStayAtTheMaximumAndNoSavedRimShowsTheStockWheel()
	{
		Start(1, () => PlayerPrefs.SetInt("CAR1BRAKELEVEL", 9));
		CarScript car = Find<CarScript>();
		// A saved brake level of 9 still gives 6000, the same as the maximum.
		Assert.Equal(6000, car.GetComponent<RCC_CarControllerV3>().brake);
		// With no saved rim, only child 0 of the front-left tyre is active.
		Assert.True(car.tyreFL.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(1, Enumerable.Range(0, 10).Count(i => car.tyreFL.transform.GetChild(i).gameObject.activeSelf));
	}

	[Fact]
	public void SceneryPicksOneEnvironmentKeepsMountainsAheadAndTheCameraAndShadowFollowThePlayer()
	{
		Start(13);
		// Exactly one of the environments is active.
		Assert.Single(Find<EnvoirnmentSpawningLevels>().envoirnment, e => e.activeSelf);
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		player.position = new Vector3(0, 0, 100);
		player.Rotate(20, 90, 0);
		Wait(3);
		Transform camera = Find<SmoothFollowCSharp>().transform;
		Vector3 gap = player.position - camera.position;
		// After three seconds the camera sits 10 units behind horizontally, at a yaw of 60° and a
		// height of 5.
		Assert.Equal(10, new Vector3(gap.x, 0, gap.z).magnitude, 3);
		Assert.Equal(60, camera.eulerAngles.y, 0);
		Assert.Equal(5, camera.position.y, 1);
		// The far mountains stay 230 units ahead of the camera along z.
		Assert.Equal(camera.position.z + 230, Find<FarMountains>().transform.position.z, 3);
		Vector3 shadowUp = Find<HR_ShadowRotConst>().transform.rotation * Vector3.up;
		// The shadow's up vector, rounded to three places, points along world x.
		Assert.Equal(new[] { 1f, 0, 0 }, new[] { shadowUp.x, shadowUp.y, shadowUp.z }.Select(v => (float)Math.Round(v, 3)));
		Material paint = Find<HR_ReflectiveShaderSwitcher>().reflectiveMaterials[0];
		// The reflective paint's cube map is the render settings' custom reflection, and its
		// reflect colour is white.
		Assert.Same(RenderSettings.customReflection, paint.GetTexture("_Cube"));
		Assert.Equal(Color.white, paint.GetColor("_ReflectColor"));
	}
}
