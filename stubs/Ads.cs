// Stand-ins for the ad services Unity Ads, AdBuddiz, Heyzap and AppLovin: each call prints what it does.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;
		public static void Initialize(string gameId, bool testMode) => initialized = true;
		/// <summary>
		/// Ready once Initialize has run, whatever gameId is given; real Unity Ads reports ready
		/// only after an ad has loaded.
		/// </summary>
		public static bool isReady() => initialized;
		public static void Show() => Console.WriteLine("Unity Ads: ad shows");
	}
}

public static class AdBuddizBinding {
	public static void SetAndroidPublisherKey(string key) => Console.WriteLine("AdBuddiz: key set");
	public static void CacheAds() => Console.WriteLine("AdBuddiz: ads cached");
	public static void ShowAd() => Console.WriteLine("AdBuddiz: ad shows");
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) => Console.WriteLine("Heyzap: started");
}

public static class HZInterstitialAd {
	public static void fetch(string tag) => Console.WriteLine("Heyzap: ad fetched");
}

public static class AppLovin {
	static bool preloaded;
	public static void InitializeSdk() => Console.WriteLine("AppLovin: started");
	public static void PreloadInterstitial() {
		preloaded = true;
		Console.WriteLine("AppLovin: ad preloaded");
	}
	public static bool HasPreloadedInterstitial() => preloaded;
}
