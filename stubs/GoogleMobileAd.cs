// Stand-in for the AdMob ad plug-in: no network; an ad shown is a line on the console.
using UnityEngine;

public class CEvent {
}

public class GoogleMobileAdBanner {
	readonly string unitId;
	readonly TextAnchor anchor;
	readonly GADBannerSize size;
	public bool IsOnScreen { get; private set; }

	public GoogleMobileAdBanner(string unitId, TextAnchor anchor, GADBannerSize size) {
		this.unitId = unitId;
		this.anchor = anchor;
		this.size = size;
	}

	public void Show() {
		IsOnScreen = true;
		Console.WriteLine($"ad: banner {unitId}, {size} at {anchor}");
	}

	public void Hide() => IsOnScreen = false;
}

public static class GoogleMobileAd {
	static string bannerUnitId, interstitialUnitId;
	static bool interstitialReady;
	static readonly List<(string name, EventHandlerFunction handler)> listeners = new();

	public static void Init() => listeners.Clear();
	public static void SetBannersUnitID(string unitId, string tabletUnitId, string otherUnitId) => bannerUnitId = unitId;
	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) => new GoogleMobileAdBanner(bannerUnitId, anchor, size);
	public static void SetInterstisialsUnitID(string unitId, string tabletUnitId, string otherUnitId) => interstitialUnitId = unitId;
	public static void addEventListener(string name, EventHandlerFunction handler) => listeners.Add((name, handler));

	// One interstitial is ready at once.
	public static void LoadInterstitialAd() {
		interstitialReady = true;
		foreach (var listener in listeners.Where(l => l.name == "on_interstitial_ad_loaded").ToList()) listener.handler();
	}

	public static void ShowInterstitialAd() {
		if (!interstitialReady) return;
		interstitialReady = false;
		Console.WriteLine("ad: interstitial " + interstitialUnitId);
	}
}
