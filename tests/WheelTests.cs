/*
 * Exercises the free-gift wheel and the static and video ad rewards on the menu scene, using the
 * same Play helpers. Cooldowns are read from PlayerPrefs timestamps written with Ago, so tests
 * move time by rewriting those strings instead of waiting hours. AdNetworks.shown records which ad
 * kind paid, and the share test checks the file and the Android calls it leaves.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

public class WheelTests
{
	[Fact]
	public void TheWheelSpinsSlowsToAStopPaysTheSectorUnderItAndCoolsDownTwelveHours()
	{
		Start(0);
		SpinningWheel wheel = Find<SpinningWheel>();
		Press("FreeGiftButton", "SpinButton");
		Wait(0.6f);
		Assert.Equal(1, wheel.spinWheelPanel.alpha);
		Assert.False(wheel.spinButton.activeSelf);
		Wait(2.6f);
		// About three seconds after the spin starts the wheel is already stopping; the next 30
		// seconds let it come to rest.
		Assert.True(wheel.stopSpin);
		Wait(30);
		Assert.True(wheel.claimRewardButton.activeSelf);
		// Sectors are 45 degrees wide and indexed by the ceiling of angle/45, minus 1. For
		// example, 100 degrees gives a ceiling of 2.22, which is 3, so index 2 pays 20.
		int reward = new[] { 10, 80, 20, 0, 50, 100, 30, 0 }[(int)Math.Ceiling(wheel.wheel.transform.localEulerAngles.z / 45) - 1];
		Assert.Equal(reward == 0 ? "NO REWARD" : "Earned $ " + reward, wheel.rewardLabel.text);
		Press("ClaimReward");
		Assert.Equal(reward, Cash);
		Assert.False(wheel.claimRewardButton.activeSelf);
		Assert.False(wheel.freeGiftButton.GetComponent<BoxCollider>().enabled);
		// Claiming starts the twelve hour cooldown, so the timer reads just under 12 hours.
		Assert.StartsWith("11 : 59 : 5", wheel.timerLabel.text);
	}

	[Theory]
	[InlineData(45f, 10)]
	[InlineData(45.5f, 80)]
	[InlineData(180f, 0)]
	[InlineData(270f, 100)]
	[InlineData(315.5f, 0)]
	public void EachSectorHoldsItsUpperEdge(float angle, int reward)
	{
		Start(0);
		SpinningWheel wheel = Find<SpinningWheel>();
		wheel.wheel.transform.localEulerAngles = new Vector3(0, 0, angle);
		// Setting giveinaam goes straight to the payout at the set angle, with no spin.
		wheel.giveinaam = true;
		Wait(Scenes.FrameLength);
		Press("ClaimReward");
		Assert.Equal(reward == 0 ? "NO REWARD" : "Earned $ " + reward, wheel.rewardLabel.text);
		Assert.Equal(reward, Cash);
	}

	[Fact]
	public void CooldownsKeepTheButtonsOffAndCountDownThenReopenAfterTwelveHoursTwoMinutesAndFiveMinutes()
	{
		Start(0, () =>
		{
			// The time passing after Start puts each readout one second below the exact remainder:
			// 12 h minus 2:15:30 reads 9:44:29, 2 min minus 20 s reads 1:39, and 5 min minus 3:10
			// reads 1:49.
			PlayerPrefs.SetString("HELLO", Ago(new TimeSpan(2, 15, 30)));
			PlayerPrefs.SetString("STATICTIME", Ago(TimeSpan.FromSeconds(20)));
			PlayerPrefs.SetString("VIDEOTIME", Ago(new TimeSpan(0, 3, 10)));
		});
		SpinningWheel wheel = Find<SpinningWheel>();
		Assert.StartsWith("9 : 44 : 2", wheel.timerLabel.text);
		Assert.StartsWith("00 : 1 : 3", wheel.StaticTimerLabel.text);
		Assert.StartsWith("00 : 1 : 4", wheel.VideoTimerLabel.text);
		GameObject[] buttons = { wheel.freeGiftButton, wheel.staticButton, wheel.videoButton };
		Assert.All(buttons, b => Assert.False(b.GetComponent<BoxCollider>().enabled));
		Assert.False(Scenes.Press("SpinButton"));
		// Stamps exactly one cooldown old reopen all three buttons on the next frame.
		PlayerPrefs.SetString("HELLO", Ago(TimeSpan.FromHours(12)));
		PlayerPrefs.SetString("STATICTIME", Ago(TimeSpan.FromMinutes(2)));
		PlayerPrefs.SetString("VIDEOTIME", Ago(TimeSpan.FromMinutes(5)));
		Wait(Scenes.FrameLength);
		Assert.All(buttons, b => Assert.True(b.GetComponent<BoxCollider>().enabled));
		Assert.Equal("WATCH VIDEO AD TO GET FREE $500", wheel.VideoTimerLabel.text);
	}

	[Fact]
	public void StaticAndVideoAdsPayThroughWhicheverNetworkIsReadyAndStartTheirCooldowns()
	{
		Start(0);
		SpinningWheel wheel = Find<SpinningWheel>();
		Press("ViewStaticAD");
		// With both networks ready, the static ad goes through the interstitial and pays 50, and
		// its timer reads just under two minutes.
		Assert.Equal(50, Cash);
		Assert.Equal("AdMob interstitial", AdNetworks.shown.Last());
		Assert.False(wheel.staticButton.GetComponent<BoxCollider>().enabled);
		Assert.StartsWith("00 : 1 : 5", wheel.StaticTimerLabel.text);
		Press("ViewVideoAd");
		// The video pays 500 through the incentivized ad. Once its five minute cooldown is
		// rewound, the next video pays through the rewarded video instead.
		Assert.Equal(550, Cash);
		Assert.Equal("Heyzap incentivized", AdNetworks.shown.Last());
		Assert.False(wheel.videoButton.GetComponent<BoxCollider>().enabled);
		Assert.StartsWith("00 : 4 : 5", wheel.VideoTimerLabel.text);
		PlayerPrefs.SetString("VIDEOTIME", Ago(TimeSpan.FromMinutes(5)));
		Wait(Scenes.FrameLength);
		Press("ViewVideoAd");
		Assert.Equal(1050, Cash);
		Assert.Equal("AdMob rewarded video", AdNetworks.shown.Last());
	}

	[Theory]
	[InlineData(ShowResult.Finished, 500)]
	[InlineData(ShowResult.Skipped, 0)]
	[InlineData(ShowResult.Failed, 0)]
	public void UnityAdsPayOnlyAFinishedVideo(ShowResult result, int paid)
	{
		Start(0);
		// Only Finished pays 500 and starts the cooldown that disables the button; Skipped and
		// Failed leave cash at 0 and the button enabled.
		Advertisement.result = result;
		SpinningWheel wheel = Find<SpinningWheel>();
		wheel.ShowAD();
		Wait(Scenes.FrameLength);
		Assert.Equal(paid, Cash);
		Assert.Equal(paid == 0, wheel.videoButton.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void SharingInTheMenuWritesAPngSendsTheIntentAndUnlocksCarAndEnvironmentFive()
	{
		Start(0);
		Press("ButtonShare");
		// Sharing unlocks car 5 and environment 5 and writes exactly one PNG, checked by its
		// signature. The last two Android calls set the image type and then start the activity.
		Assert.Equal(1, PlayerPrefs.GetInt("CAR5"));
		Assert.Equal(1, PlayerPrefs.GetInt("ENV5"));
		string png = Directory.GetFiles(Application.persistentDataPath, "*.png").Single();
		Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(png).Take(4));
		Assert.Contains("android.net.Uri.parse(file://" + png + ")", AndroidJavaObject.calls);
		Assert.Equal("android.content.Intent.setType(image/png)", AndroidJavaObject.calls[AndroidJavaObject.calls.Count - 2]);
		Assert.EndsWith("startActivity(android.content.Intent)", AndroidJavaObject.calls.Last());
	}
}
