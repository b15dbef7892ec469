/*
 * Exposes ad calls as public methods on a component that keeps its first instance in a static
 * field across scene loads. Each method forwards to an ad singleton, and Awake also initialises
 * TorlaraSdk.
 */
using UnityEngine;

public class AdManagerScript : MonoBehaviour
{
	public static AdManagerScript instance;

	// Use this for initialization
	void Awake ()
	{
		if (instance == null) {
			instance = this;

			DontDestroyOnLoad (this);
		}
		
		TorlaraSdk.Init ("YOUR_TORLARA_APP_KEY", false);
	}
	
	public void ShowChartboostAd ()
	{
		ChartboostAd.Instance ().LoadInterstitialAd ();
	}
	
	public void ShowChartboostRewardedAd ()
	{
		ChartboostAd.Instance ().ShowRewardedVideoAd ();
	}
	
	public void ShowAdmobInterstitialAd ()
	{
		AdmobAd.Instance ().LoadInterstitialAd ();
	}

	public void ShowAdmobBannerAd ()
	{
		// The banner is enabled, loaded as a top IAB banner, refreshed and shown, in that order.
		AdmobAd.Instance ().EnableAd ();
		AdmobAd.Instance ().LoadBannerAd (AdmobAd.BannerAdType.IAB_BANNER, AdmobAd.AdLayout.TOP);
		AdmobAd.Instance ().RefreshBannerAd ();
		AdmobAd.Instance ().ShowBannerAd ();
	}
}
