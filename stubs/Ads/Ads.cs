// Stand-ins for the ad SDKs (Torlara, Chartboost, AdMob): no ads are shown; each call is printed.
using UnityEngine;

public static class TorlaraSdk
{
	public static void Init (string appKey, bool testMode)
	{
		Runtime.Print ("Torlara: Init " + appKey);
	}

	public static void QuitGame ()
	{
		Runtime.Print ("Torlara: QuitGame");
		Application.Quit ();
	}
}

public class ChartboostAd
{
	static ChartboostAd instance = new ChartboostAd ();

	public static ChartboostAd Instance ()
	{
		return instance;
	}

	public void LoadInterstitialAd ()
	{
		Runtime.Print ("Chartboost: LoadInterstitialAd");
	}

	public void ShowRewardedVideoAd ()
	{
		Runtime.Print ("Chartboost: ShowRewardedVideoAd");
	}
}

public class AdmobAd
{
	public enum BannerAdType
	{
		IAB_BANNER
	}

	public enum AdLayout
	{
		TOP
	}

	static AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance ()
	{
		return instance;
	}

	public void EnableAd ()
	{
		Runtime.Print ("AdMob: EnableAd");
	}

	public void LoadBannerAd (BannerAdType type, AdLayout layout)
	{
		Runtime.Print ("AdMob: LoadBannerAd " + type + " " + layout);
	}

	public void RefreshBannerAd ()
	{
		Runtime.Print ("AdMob: RefreshBannerAd");
	}

	public void ShowBannerAd ()
	{
		Runtime.Print ("AdMob: ShowBannerAd");
	}

	public void LoadInterstitialAd ()
	{
		Runtime.Print ("AdMob: LoadInterstitialAd");
	}
}
