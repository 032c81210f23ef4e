/*
 * Drives the main menu scene through the Play helpers. Each test calls Start to reset all state,
 * optionally seeds PlayerPrefs in the before callback ahead of the scene load, then presses named
 * buttons, advances simulated time with Wait or single frames, and checks PlayerPrefs, labels,
 * panel positions and objects. A panel counts as shown when its x position is 0, and the 0.6
 * second waits come before such checks so the panels can finish moving. Tests do not depend on
 * each other's order, but order within a test matters because each Press runs one frame after its
 * call.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using admob;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void StartUpSeedsUpgradesOffersCashStartsAdsAndFollowsTheSoundSlider()
	{
		// The saved car index is zero based while carcounter is one based, so LASTSELECTEDCAR 4 is
		// expected to show as carcounter 5, with that car's name in the label.
		Start(0, () => { PlayerPrefs.SetInt("LASTSELECTEDCAR", 4); PlayerPrefs.SetInt("bestScoreTimeAttack", 1234); PlayerPrefs.SetFloat("SOUND", 0.5f); });
		Wait(0.6f);
		Assert.Equal(0.5f, AudioListener.volume);
		// A fresh profile is expected to get upgrade levels seeded at 1 up to car 20, and car 1
		// owned without payment.
		Assert.Equal(1, PlayerPrefs.GetInt("CAR20BRAKELEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("CAR1"));
		Assert.True(Shown(Menu.firstTimeCashSprite));
		Assert.Equal(5, MenuScript.carcounter);
		Assert.Contains("StartApp splash", AdNetworks.shown);
		// Both ad kinds are expected to be requested during startup, so they are ready without any
		// further wait.
		Assert.True(Admob.Instance().isInterstitialReady() && Heyzap.HZIncentivizedAd.isAvailable());
		Assert.Equal("$ 0", Menu.currencyLabel.text);
		Assert.Equal("INFINITY MARK-II", Menu.carNameLabel.text);
		Assert.Equal("1234", Menu.bestScoreTimeTrail.text);
		// Moving the slider must both save the value and apply it to the listener within a single
		// frame.
		Menu.soundBar.value = 0.25f;
		Wait(Scenes.FrameLength);
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("SOUND"));
		Assert.Equal(0.25f, AudioListener.volume);
		// The remove-ads button stays visible because ADSUNLOCK is never set here; the last test
		// covers the opposite case.
		Assert.True(Menu.removeADS.activeSelf);
	}

	[Fact]
	public void FirstTimeCashIsPaidOnceAndTheOfferLeaves()
	{
		Start(0);
		Assert.Equal(0, MenuScript.selectedCar);
		// Claiming pays 500. The offer must stay hidden even after the scene reloads, so the claim
		// has to be remembered in PlayerPrefs and not only in scene state.
		Press("ClaimCashButton");
		Wait(0.6f);
		Assert.Equal(500, Cash);
		Assert.False(Shown(Menu.firstTimeCashSprite));
		Application.LoadLevel(0);
		Wait(0.6f);
		Assert.False(Shown(Menu.firstTimeCashSprite));
		Assert.Equal("$ 500", Menu.currencyLabel.text);
	}

	/// <summary>
	/// Worked cases: 25 hours away on bonus day 3 offers tile 3; 49 hours goes back to tile 1; 23
	/// hours offers nothing (tile 0, no panel); 25 hours on day 7, past the sixth tile, restarts at
	/// tile 1.
	/// </summary>
	[Theory]
	[InlineData(25, 3, 3)]
	[InlineData(49, 3, 1)]
	[InlineData(23, 3, 0)]
	[InlineData(25, 7, 1)]
	public void DailyBonusOffersTheDayTileAfterOneDayAndDayOneAfterTwoOrAfterDaySix(int hoursAway, int bonusDay, int tile)
	{
		Start(0, () => { PlayerPrefs.SetString("PlayDate", Ago(TimeSpan.FromHours(hoursAway))); PlayerPrefs.SetInt("BONUSDAY", bonusDay); });
		Wait(0.6f);
		UISprite[] days = { Menu.day1, Menu.day2, Menu.day3, Menu.day4, Menu.day5, Menu.day6 };
		Assert.Equal(tile != 0, Shown(Menu.dailyBonusPanel));
		for (int day = 1; day <= 6; day++)
		{
			// The offered tile is turned 180 degrees about z, and every other tile stays unturned.
			Assert.Equal(day == tile, days[day - 1].transform.localEulerAngles.z == 180);
			// When a tile is offered, only that tile keeps its collider; with no offer, all six
			// colliders stay enabled.
			Assert.Equal(tile == 0 || day == tile, days[day - 1].GetComponent<BoxCollider>().enabled);
		}
	}

	[Fact]
	public void DatesSavedUnderOneCultureStillReadUnderAnother()
	{
		try
		{
			// The ad timestamp is written while a culture with day-first dates is current, then
			// read after the culture changes. The cash label and the wheel reaching its claim
			// button both depend on the scene parsing that stamp without failing.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Start(0);
			Press("ViewStaticAD");
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Application.LoadLevel(0);
			Cash = 100;
			Wait(0.04f);
			Assert.Equal("$ 100", Menu.currencyLabel.text);
			Press("FreeGiftButton", "SpinButton");
			// Forty seconds covers the whole spin and its slowdown, so the claim button has
			// appeared by then.
			Wait(40);
			Assert.True(Find<SpinningWheel>().claimRewardButton.activeSelf);
		}
		finally
		{
			// Restored in finally so a failing assertion cannot carry the culture into later
			// tests, which run one at a time.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}

	[Fact]
	public void ADailyBonusClaimPaysItsDayAndMovesToTheNext()
	{
		Start(0, () => { PlayerPrefs.SetString("PlayDate", Ago(TimeSpan.FromHours(25))); PlayerPrefs.SetInt("BONUSDAY", 5); });
		Press("DailyBonus5");
		// A second press must be refused both in the next frame and after the panel has gone, so
		// day 5 pays its 800 only once.
		Assert.False(Scenes.Press("DailyBonus5"));
		Wait(0.6f);
		Assert.False(Scenes.Press("DailyBonus5"));
		Assert.Equal(800, Cash);
		// BONUSDAY advances from 5 to 6 for the next visit.
		Assert.Equal(6, PlayerPrefs.GetInt("BONUSDAY"));
		Assert.False(Shown(Menu.dailyBonusPanel));
	}

	[Fact]
	public void GarageShowsOneCarAtATimeWrappingWithNamePriceLockAndStats()
	{
		Start(0);
		// Going back from car 1 wraps to car 20, the last of cars[1..20]. Exactly one car object
		// is active at a time.
		Press("GarageButton", "PreviousCarButton");
		Wait(0.6f);
		Assert.Equal(1, Menu.carsSelectionPanel.alpha);
		Assert.True(Menu.carSelectionCamera.activeSelf && !Menu.maincamera.activeSelf);
		Assert.Equal(new[] { 20 }, Enumerable.Range(1, 20).Where(i => Menu.cars[i].activeSelf));
		Assert.Equal("JUPITER MARS", Menu.carNameLabel.text);
		Assert.Equal("$ 20,000", Menu.carPriceLabel.text);
		Assert.True(Menu.lockSprite.enabled && Menu.unlockButton.activeSelf);
		// The fill is the car's speed over a 420 maximum; here it is 200 for car 20.
		Assert.Equal(200f / 420, Menu.speedFillBar.fillAmount);
		// A touch that starts at x 300 and ends at x 400 is a 100 pixel rightward swipe, expected
		// to wrap forward from car 20 to car 1.
		Input.touches = new[] { new Touch { position = new Vector2(300, 100), phase = TouchPhase.Began } };
		Engine.Frame(Scenes.FrameLength);
		Input.touches = new[] { new Touch { position = new Vector2(400, 100), phase = TouchPhase.Ended } };
		Engine.Frame(Scenes.FrameLength);
		Assert.Equal(1, MenuScript.carcounter);
		// Four more presses step from car 1 to car 5, whose own label is then enabled.
		Press("NextCarButton", "NextCarButton", "NextCarButton", "NextCarButton");
		Assert.True(Menu.car5label.enabled);
		Press("GarageBacktoMainButton");
		Wait(0.6f);
		Assert.Equal(1, Menu.mainPanel.alpha);
		Assert.True(Menu.maincamera.activeSelf);
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndOwnsIt()
	{
		// Car 2 is expected to cost 3000, so 5000 leaves 2000. An owned car shows an empty price
		// and no unlock button.
		Start(0, () => Cash = 5000);
		Press("GarageButton", "NextCarButton", "UnlockCarButton");
		Assert.Equal(2000, Cash);
		Assert.Equal(1, PlayerPrefs.GetInt("CAR2"));
		Assert.Equal("", Menu.carPriceLabel.text);
		Assert.False(Menu.unlockButton.activeSelf);
	}

	[Fact]
	public void ShortOfMoneyNothingIsBoughtAndThePurchasePanelOpensWhereTheCodeOpensIt()
	{
		Start(0, () => Cash = 90);
		// With only 90, every purchase in the chain is expected to be refused: car 2, spoiler 2,
		// the engine upgrade and environment 2. Cash stays 90, their keys stay unset and the speed
		// level stays at its seeded 1.
		Press("GarageButton", "NextCarButton", "UnlockCarButton");
		Wait(0.6f);
		Assert.True(Shown(Menu.purchaseCashSprite));
		// The purchase panel is closed first, so finding it shown again at the end proves that a
		// later refusal reopened it.
		Press("PurchaseCashBackButton", "CustomizeCarButton", "SelectSpoliers");
		Wait(0.6f);
		Press("SelectSpoiler02", "CustomizeBuyButton");
		Press("UpgradeCarButton", "EngineUpgradeButton", "PlayGameButton", "SelectFreeMode", "SelectEnv2");
		Assert.Equal(90, Cash);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { "CAR2", "SPOILER2", "ENV2" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(1, PlayerPrefs.GetInt("CAR2SPEEDLEVEL"));
		Assert.False(PlayerPrefs.HasKey("CAR2SPOILER"));
		Wait(0.6f);
		Assert.True(Shown(Menu.purchaseCashSprite));
	}

	[Fact]
	public void ChoosingAnOwnedCarSavesItAndReplacesThePlayer()
	{
		Start(0, () => PlayerPrefs.SetInt("CAR2", 1));
		Press("GarageButton", "NextCarButton", "SelectCarButton");
		// Car 2 is saved as zero-based index 1, and the tagged player object is replaced, leaving
		// exactly one object with a player handler.
		Assert.Equal(1, PlayerPrefs.GetInt("LASTSELECTEDCAR"));
		Assert.Equal("Car2", GameObject.FindGameObjectWithTag("Player").name);
		Assert.Single(Engine.objects, o => o.GetComponent<HR_PlayerHandler>() != null);
		Application.LoadLevel(0);
		Wait(0.04f);
		// After the reload, the saved index 1 shows as carcounter 2.
		Assert.Equal(2, MenuScript.carcounter);
	}

	[Fact]
	public void ALockedCarCantBeChosenAndShowsTheErrorForTwoSeconds()
	{
		Start(0);
		Press("GarageButton", "NextCarButton", "SelectCarButton");
		Assert.True(Menu.errorMessage.enabled);
		Assert.False(PlayerPrefs.HasKey("LASTSELECTEDCAR"));
		Assert.Equal("Car1", GameObject.FindGameObjectWithTag("Player").name);
		// Checking at 1.9 seconds and again at 2.1 seconds brackets the two second error display.
		Wait(1.9f);
		Assert.True(Menu.errorMessage.enabled);
		Wait(0.2f);
		Assert.False(Menu.errorMessage.enabled);
	}

	[Fact]
	public void CustomisingPreviewsBuysAndSavesAPartAndTurnsTheCarAndCameraToIt()
	{
		Start(0, () => Cash = 300);
		Press("GarageButton", "UpgradeCarButton");
		Wait(0.6f);
		Press("CustomizeCarButton", "SelectSpoliers");
		Wait(0.6f);
		Assert.True(Shown(Menu.customizeSprite));
		Assert.False(Shown(Menu.upgradesSprite));
		Assert.Equal(1, Menu.spoilersSprite.alpha);
		MainMenuCarScript car = Menu.cars[1].GetComponent<MainMenuCarScript>();
		Press("SelectSpoiler03");
		Assert.True(Menu.buyCustomizeButton.activeSelf);
		// SelectSpoiler03 previews zero-based spoiler 2 and offers the buy button before any money
		// moves.
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 10).Where(i => car.spoilers[i].activeSelf));
		Press("CustomizeBuyButton");
		// The spoiler costs 200, so 300 leaves 100, and index 2 is saved for car 1.
		Assert.Equal(100, Cash);
		Assert.Equal(2, PlayerPrefs.GetInt("CAR1SPOILER"));
		// Stepping away and back to the owned spoiler hides the buy button and leaves the saved
		// index unchanged.
		Press("SelectSpoiler01", "SelectSpoiler03");
		Assert.False(Menu.buyCustomizeButton.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("CAR1SPOILER"));
		Transform camera = Menu.carSelectionCamera.transform;
		// The camera's distance to the spoiler viewpoint is taken before the wait, so the move
		// toward it can be checked as more than a halving.
		float gap = (camera.position - camera.GetComponent<SelectionCameraScript>().spoilerPosition.position).magnitude;
		Wait(2);
		// After two seconds the car has turned to 280 degrees about y, compared to one decimal
		// place.
		Assert.Equal(280, car.transform.localEulerAngles.y, 1);
		Assert.True((camera.position - camera.GetComponent<SelectionCameraScript>().spoilerPosition.position).magnitude < gap / 2);
		Press("SelectHoods");
		Wait(0.6f);
		Assert.Equal(0, Menu.spoilersSprite.alpha);
		// Switching to hoods fades the spoiler list out and prices the first hood at 150.
		Assert.Equal("BUY FOR $ 150", Menu.customizePriceLabel.text);
	}

	[Fact]
	public void PaintIsPreviewedOnTheBodyButCarsNineteenAndTwentyRefuseIt()
	{
		Start(0, () => Cash = 100);
		Press("GarageButton", "CustomizeCarButton", "SelectColors");
		Wait(0.6f);
		Press("SelectColor04", "CustomizeBuyButton");
		MainMenuCarScript car = Menu.cars[1].GetComponent<MainMenuCarScript>();
		// SelectColor04 is zero-based colour 3. The same material instance from colors[3] is put
		// on the body, and the purchase of 80 leaves 20 from 100.
		Assert.Same(car.colors[3], car.body.GetComponent<MeshRenderer>().material);
		Assert.Equal(3, PlayerPrefs.GetInt("CAR1PAINT"));
		Assert.Equal(20, Cash);
		// Going back from car 1 wraps to car 20. There paint is refused, and the colour list stays
		// hidden.
		Press("SelectColors", "PreviousCarButton", "SelectColors");
		Wait(0.6f);
		Assert.True(Menu.cannotApplyColor.enabled);
		Assert.Equal(0, Menu.colorsSprite.alpha);
	}

	[Fact]
	public void TwoEngineUpgradesInARowGiveTwoStepsAndTheLevelSprites()
	{
		Start(0, () => Cash = 1000);
		Press("GarageButton", "UpgradeCarButton", "SelectEngineUpgrade", "EngineUpgradeButton", "EngineUpgradeButton");
		// Two engine steps cost 300 together, so 1000 leaves 700. The level goes from 1 to 3, the
		// speed goes to 250, and the bar shows 250 over 420.
		Assert.Equal(700, Cash);
		Assert.Equal(3, PlayerPrefs.GetInt("CAR1SPEEDLEVEL"));
		Assert.Equal(250, PlayerPrefs.GetFloat("CAR1SPEED"));
		Assert.Equal(250f / 420, Menu.speedFillBar.fillAmount);
		UpgradesDisplay display = Find<UpgradesDisplay>();
		// At level 3 the level-3 SP sprite is on, while the only PL sprite shown is the one for
		// level 4.
		Assert.True(display.engineLV3SP.enabled && !display.engineLV3PL.enabled && display.engineLV4PL.enabled);
		Press("SuspensionUpgradeButton", "BrakesUpgradeButton");
		// One suspension step and one brake step set handling to 12 and brakes to 3000, and the
		// brakes bar then reads 0.3.
		Assert.Equal(12, PlayerPrefs.GetFloat("CAR1HANDLING"));
		Assert.Equal(3000, PlayerPrefs.GetFloat("CAR1BRAKES"));
		Assert.Equal(0.3f, Menu.brakesFillBar.fillAmount);
	}

	[Fact]
	public void TheNextCarShowsOnlyItsOwnUpgradeLevelsAsSprites()
	{
		Start(0, () =>
		{
			// Car 1 is at 5 in every row while car 2 has 2, 3 and 4. Each row must show car 2's
			// levels, so no sprites can be left over from car 1.
			foreach (var (key, value) in new[] { ("CAR1SPEEDLEVEL", 5), ("CAR1HANDLINGLEVEL", 5), ("CAR1BRAKELEVEL", 5), ("CAR2SPEEDLEVEL", 2), ("CAR2HANDLINGLEVEL", 3), ("CAR2BRAKELEVEL", 4) })
				PlayerPrefs.SetInt(key, value);
			PlayerPrefs.SetInt("UPGRADES", 1);
		});
		Press("GarageButton", "NextCarButton");
		UpgradesDisplay display = Find<UpgradesDisplay>();
		Assert.True(display.engineLV2SP.enabled && !display.engineLV3SP.enabled && display.engineLV3PL.enabled);
		Assert.True(display.suspensionLV3SP.enabled && !display.suspensionLV4SP.enabled && display.suspensionLV4PL.enabled);
		Assert.True(display.brakesLV4SP.enabled && !display.brakesLV5SP.enabled && display.brakesLV5PL.enabled);
	}

	[Fact]
	public void AnUpgradeAtLevelFiveDoesNothing()
	{
		// At level 5 the press must neither charge anything nor write a handling value.
		Start(0, () => { Cash = 5000; PlayerPrefs.SetInt("UPGRADES", 1); PlayerPrefs.SetInt("CAR1HANDLINGLEVEL", 5); });
		Press("GarageButton", "SuspensionUpgradeButton");
		Assert.Equal(5000, Cash);
		Assert.False(PlayerPrefs.HasKey("CAR1HANDLING"));
	}

	[Fact]
	public void FreeRideBuysThenSelectsAnEnvironmentAndLoadsIt()
	{
		Start(0, () => Cash = 1600);
		// Environment 3 is expected to cost 1500, so 1600 leaves 100. The second press selects the
		// now-owned environment, records level 3 and opens mode selection.
		Press("PlayGameButton", "SelectFreeMode", "SelectEnv3", "SelectEnv3");
		Assert.Equal(100, Cash);
		Assert.False(Menu.envLocks[1].activeSelf);
		Assert.Equal(3, LoadingScript.leveltoload);
		Assert.Equal(1, Menu.modeSelection.alpha);
		Press("SelectTwoWay");
		// Choosing two-way saves mode index 1 and loads scene 12 first; after about four seconds
		// the level 3 recorded earlier follows.
		Assert.Equal(12, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedModeIndex"));
		Wait(4.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ChallengesOpenOnlyUnlockedLevelsAndLoadTheChallengeScene()
	{
		Start(0);
		Press("PlayGameButton", "SelectLevelsMode", "SelectDistanceChallanges", "SelectDistanceChallange2");
		Wait(0.6f);
		Assert.Equal(1, Menu.distanceChallanges.alpha);
		Assert.Equal(0, Menu.trafficModeSelection.alpha);
		// Challenge 2 is locked at first, so the press leaves its lock on and the traffic-mode
		// panel closed. Setting DISTANCELV2 afterwards lets the same press through.
		Assert.True(Menu.distanceLocks[0].enabled);
		PlayerPrefs.SetInt("DISTANCELV2", 1);
		Press("SelectDistanceChallange2");
		Wait(0.6f);
		Assert.False(Menu.distanceLocks[0].enabled);
		Assert.Equal(2, LevelManager.levelNumber);
		Assert.Equal(1, Menu.trafficModeSelection.alpha);
		Press("SelectOneWayTrafficLevels");
		Wait(4.1f);
		// Challenges go through the same four second delay to scene 13 rather than the
		// environment's own scene.
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void PanelsAndTheFreeCashPopoutOpenAndClose()
	{
		Start(0);
		// Each tuple pairs an opening button and a closing button with the panel they move on and
		// off screen.
		foreach (var (open, close, panel) in new[] { ("SettingsButton", "SettingsBackButton", Menu.settingsSprite), ("PurchaseCashButton", "PurchaseCashBackButton", Menu.purchaseCashSprite), ("GetFreeCashButton", "CloseButtonGetFreeCash", Menu.getFreeCashPanel) })
		{
			Press(open);
			Wait(0.6f);
			Assert.True(Shown(panel));
			Press(close);
			Wait(0.6f);
			Assert.False(Shown(panel));
		}
		FreeCash freeCash = Find<FreeCash>();
		// One button toggles the popout: the first press fades the video offer in and turns the
		// arrow to 180 degrees, and the second press fades it out.
		Press("FreeCashButton");
		Wait(0.6f);
		Assert.Equal(1, freeCash.videoAD.alpha);
		Assert.Equal(180, freeCash.arrow.transform.localEulerAngles.z);
		Press("FreeCashButton");
		Wait(0.6f);
		Assert.Equal(0, freeCash.videoAD.alpha);
	}

	[Fact]
	public void EscapeOffersToQuitAndYesQuits()
	{
		Start(0);
		// The yes button is not pressable until Escape opens the panel, and it is not pressable
		// again once No has closed it.
		Assert.False(Scenes.Press("QuitGameYesButton"));
		Key();
		Wait(0.6f);
		Assert.True(Shown(Menu.quitgamePanel));
		Press("QuitGameNoButton");
		Wait(0.6f);
		Assert.False(Shown(Menu.quitgamePanel));
		Assert.False(Scenes.Press("QuitGameYesButton"));
		Assert.False(Application.quitRequested);
		Key();
		Wait(0.6f);
		Press("QuitGameYesButton");
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData("PrivacyPolicy", "https://privacy.example/privacy-policy/")]
	[InlineData("RateUsButton", "https://play.google.com/store/apps/details?id=com.example.car.traffic.road.racing")]
	[InlineData("MoreGamesButton", "https://play.google.com/store/apps/dev?id=0000000000000000000")]
	public void LinksOpenTheirAddresses(string button, string address)
	{
		Start(0);
		// Each button is expected to pass its address unchanged to the URL opener.
		Press(button);
		Assert.Equal(address, Application.openedURL);
	}

	[Fact]
	public void CreditsPlayTheirMusicAndLeaveOnEscapeOrAtTheEndOfTheirTween()
	{
		Start(0);
		Press("CreditsButton");
		Wait(0.04f);
		// Credits load scene 11 and start its music.
		Assert.Equal(11, Application.loadedLevel);
		Assert.True(Find<AudioSource>().isPlaying);
		// Escape returns to scene 0 at once.
		Key();
		Assert.Equal(0, Application.loadedLevel);
		Press("CreditsButton");
		// Without Escape, credits are still up at 19 seconds and back at scene 0 by 20.1.
		Wait(19);
		Assert.Equal(11, Application.loadedLevel);
		Wait(1.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void GarageCarsWearTheirSavedPartsTheMenuCarDrivesAndPinchZooms()
	{
		Start(0, () => { PlayerPrefs.SetInt("CAR1SPOILER", 4); PlayerPrefs.SetInt("CAR1RIM", 6); PlayerPrefs.SetInt("CAR1PAINT", 2); });
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		MainScreenCar drive = player.GetComponent<MainScreenCar>();
		float z = player.position.z;
		Press("GarageButton");
		Wait(1);
		// In one second the menu car moves about 10 units along z, and its front wheel has turned.
		Assert.Equal(10, player.position.z - z, 0);
		Assert.NotEqual(0, drive.FL.localEulerAngles.x);
		MainMenuCarScript car = Menu.cars[1].GetComponent<MainMenuCarScript>();
		// Spoiler 4 and rim 6 are zero-based indices, so exactly those are active. No hood was
		// saved, so none show.
		Assert.Equal(new[] { 4 }, Enumerable.Range(0, 10).Where(i => car.spoilers[i].activeSelf));
		Assert.Equal(new[] { 6 }, Enumerable.Range(0, 10).Where(i => car.tyresRR[i].activeSelf));
		Assert.Same(car.colors[2], car.body.GetComponent<MeshRenderer>().material);
		Assert.DoesNotContain(car.hoods, h => h.activeSelf);
		Camera camera = Menu.carSelectionCamera.GetComponent<Camera>();
		// One touch sits at the origin and the other now lies gap pixels away after moving by
		// moved, so the previous distance was gap minus moved.
		Func<float, float, Touch[]> pinch = (gap, moved) => new[] { new Touch { position = new Vector2(0, 0) }, new Touch { position = new Vector2(gap, 0), deltaPosition = new Vector2(moved, 0) } };
		// Closing from 300 to 250 gives 30, spreading from 200 to 300 gives 20, and spreading from
		// 200 to 400 gives 15.
		Input.touches = pinch(250, -50);
		Engine.Frame(Scenes.FrameLength);
		Assert.Equal(30, camera.fieldOfView);
		Input.touches = pinch(300, 100);
		Engine.Frame(Scenes.FrameLength);
		Assert.Equal(20, camera.fieldOfView, 3);
		Input.touches = pinch(400, 200);
		Engine.Frame(Scenes.FrameLength);
		Assert.Equal(15, camera.fieldOfView);
	}

	[Fact]
	public void RemovedAdsSkipTheSplashInterstitialsAndBannersAndHideTheButton()
	{
		Start(0, () => PlayerPrefs.SetInt("ADSUNLOCK", 1));
		// The route passes the splash, interstitial and banner points: garage and back, a free
		// ride, game over, and pause back to the menu.
		Press("GarageButton", "GarageBacktoMainButton", "PlayGameButton", "SelectFreeMode", "SelectEnv1", "SelectOneWay");
		Wait(4.1f);
		General.gameOver = true;
		Wait(0.1f);
		Press("PauseGame", "MainMenu");
		// With ADSUNLOCK set, none of those points may record an ad or a banner, and the
		// remove-ads button is hidden after the return.
		Assert.Empty(AdNetworks.shown);
		Assert.Empty(AdNetworks.banners);
		Wait(4.1f);
		Assert.False(Menu.removeADS.activeSelf);
	}
}
