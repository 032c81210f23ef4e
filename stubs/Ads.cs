// Plain stand-ins for the ad SDKs the scripts call (AdMob, Heyzap, StartApp, AppLovin, Unity Ads) and the
// DoozyUI namespace that General names: services these machines can't reach. An ad is ready only once it
// was loaded, fetched or its SDK started; showing it uses it up and records it in AdNetworks.shown. Rewarded
// ads play to the end. Nothing here sets ADSUNLOCK, DOUBLESCORE or any purchase.
using System;
using System.Collections.Generic;

/// <summary>What the networks showed ("AdMob interstitial", ...) and the AdMob banners up now, by key.</summary>
public static class AdNetworks
{
	public static readonly List<string> shown = new List<string>();
	public static readonly HashSet<string> banners = new HashSet<string>();

	public static void Reset()
	{
		shown.Clear();
		banners.Clear();
		admob.Admob.instance = null;
		Heyzap.HZInterstitialAd.ready = Heyzap.HZIncentivizedAd.ready = false;
		Heyzap.HZIncentivizedAd.listener = null;
		StartApp.StartAppWrapper.ready = AppLovin.ready = false;
		UnityEngine.Advertisements.Advertisement.ready = false;
		UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Finished;
	}

	internal static bool Show(ref bool ready, string ad)
	{
		if (!ready)
			return false;
		ready = false;
		shown.Add(ad);
		return true;
	}
}

namespace DoozyUI { }

namespace admob
{
	public delegate void AdmobEventHandler(string eventName, string msg);

	public static class AdmobEvent
	{
		public const string onRewardedVideoStarted = "onRewardedVideoStarted";
		public const string onRewarded = "onRewarded";
	}

	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public static class AdPosition
	{
		public const int TOP_CENTER = 1;
	}

	public class Admob
	{
		internal static Admob instance;
		public AdmobEventHandler rewardedVideoEventHandler;
		bool interstitialReady, rewardedVideoReady;

		public static Admob Instance() { return instance ?? (instance = new Admob()); }
		public void initAdmob(string bannerId, string interstitialId) { }
		public void loadInterstitial() { interstitialReady = true; }
		public bool isInterstitialReady() { return interstitialReady; }
		public void showInterstitial() { AdNetworks.Show(ref interstitialReady, "AdMob interstitial"); }
		public void loadRewardedVideo(string unitId) { rewardedVideoReady = true; }
		public bool isRewardedVideoReady() { return rewardedVideoReady; }

		public void showRewardedVideo()
		{
			if (AdNetworks.Show(ref rewardedVideoReady, "AdMob rewarded video") && rewardedVideoEventHandler != null)
			{
				rewardedVideoEventHandler(AdmobEvent.onRewardedVideoStarted, "");
				rewardedVideoEventHandler(AdmobEvent.onRewarded, "");
			}
		}

		public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string key) { AdNetworks.banners.Add(key); }
		public void removeNativeBanner(string key) { AdNetworks.banners.Remove(key); }
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		internal static bool ready;
		public static void Fetch() { ready = true; }
		public static bool IsAvailable() { return ready; }
		public static void Show() { AdNetworks.Show(ref ready, "Heyzap interstitial"); }
	}

	/// <summary>A fetch tells the listener "available"; a show plays to the end and tells it "incentivized_result_complete".</summary>
	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);
		internal static AdDisplayListener listener;
		internal static bool ready;

		public static void Fetch() { fetch(); }

		public static void fetch()
		{
			ready = true;
			if (listener != null)
				listener("available", "");
		}

		public static bool isAvailable() { return ready; }
		public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

		public static void show()
		{
			if (AdNetworks.Show(ref ready, "Heyzap incentivized") && listener != null)
				listener("incentivized_result_complete", "");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool ready;
		public static void init() { }
		public static void loadAd() { ready = true; }
		public static void showAd() { AdNetworks.Show(ref ready, "StartApp interstitial"); }
		public static void showSplash() { AdNetworks.shown.Add("StartApp splash"); }
	}
}

public static class AppLovin
{
	internal static bool ready;
	public static void InitializeSdk() { }
	public static void SetSdkKey(string key) { }
	public static void PreloadInterstitial() { ready = true; }
	public static bool HasPreloadedInterstitial() { return ready; }
	public static void ShowInterstitial() { AdNetworks.Show(ref ready, "AppLovin interstitial"); }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool ready;
		/// <summary>What a shown ad hands the callback; a test may ask for Skipped or Failed.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId) { ready = true; }
		public static bool IsReady() { return ready; }
		public static void Show() { AdNetworks.Show(ref ready, "Unity Ads video"); }

		public static void Show(string zoneId, ShowOptions options)
		{
			ShowResult r = AdNetworks.Show(ref ready, "Unity Ads " + zoneId) ? result : ShowResult.Failed;
			if (options.resultCallback != null)
				options.resultCallback(r);
		}
	}
}
