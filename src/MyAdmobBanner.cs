/*
 * Sets up AdMob ads. Awake copies the inspector switches into static flags, initialises
 * GoogleMobileAd, creates one banner and requests the first interstitial. Start shows the banner
 * if it is enabled. Static methods let other scripts show, hide or query that shared banner and
 * show interstitials, so they need Awake to have run first.
 */
using UnityEngine;

public class MyAdmobBanner : MonoBehaviour {

	public GADBannerSize size = GADBannerSize.SMART_BANNER;
	public TextAnchor anchor = TextAnchor.LowerCenter;
	public string BANNER_ID = "YOUR_ADMOB_BANNER_UNIT_ID";
	public string INTERSTITIAL_ID= "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	public bool ShowBanner = true;
	public bool ShowInterstitial = true;
	/// <summary>
	/// Static copies of the inspector switches, so the static methods can check them without an
	/// instance.
	/// </summary>
	public static bool EnableBanner;
	public static bool EnableInterstital;
	
	private bool IsInterstisialsAdReady = false;
	
	private bool isInterstitialShown;
	
	private static GoogleMobileAdBanner banner = null;
	
	void Awake(){
		if(isInterstitialShown){
			isInterstitialShown = false;
		}
		EnableBanner = ShowBanner;
		EnableInterstital = ShowInterstitial;
		GoogleMobileAd.Init();
		GoogleMobileAd.SetBannersUnitID( BANNER_ID, string.Empty, string.Empty );
		banner = GoogleMobileAd.CreateAdBanner( anchor, size );
		
		GoogleMobileAd.SetInterstisialsUnitID( INTERSTITIAL_ID, string.Empty, string.Empty );
		GoogleMobileAd.addEventListener( "on_interstitial_ad_loaded", new EventHandlerFunction( OnInterstisialsLoaded ) );
		GoogleMobileAd.LoadInterstitialAd();
	
	}
	
	// Use this for initialization
	void Start () {
		if(EnableBanner){
			banner.Show();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void hideBanner(){
		if(EnableBanner){
			banner.Hide();
		}
	}
	
	public static void showBanner(){
		if(EnableBanner){
			banner.Show();
		}
	}
	
	public static void showInterstitial(){
		if(EnableInterstital){
			GoogleMobileAd.ShowInterstitialAd();
			// Requests the next interstitial right after showing one, so a later call has one
			// loading.
			GoogleMobileAd.LoadInterstitialAd();
		}
	} 
	
	private void OnInterstisialsLoaded() {
		IsInterstisialsAdReady = true;
    }
	
	
    /// <summary>
    /// Unlike hideBanner and showBanner, this ignores EnableBanner and reads the banner directly.
    /// </summary>
    public static bool isBannerShown() {
        return banner.IsOnScreen;
    }
}
