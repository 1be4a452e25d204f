/*
 * Manages AdMob banner and interstitial ads through the Google Mobile Ads plugin. Start picks a
 * banner unit ID and preloads an interstitial, but the banner itself is created only when
 * RequestBanner is called. Show, hide and destroy do nothing until a banner exists, and the
 * interstitial is shown only once it has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MyADMobScript : MonoBehaviour 
{
	public static MyADMobScript instance;
	BannerView bannerView;
	InterstitialAd interstial;
	
	public static string bottomBannerID = "YOUR_ADMOB_BANNER_ID";
	string bottomBannerIDObvevio = 	"YOUR_ALTERNATE_ADMOB_BANNER_ID";
	string interstialID = "YOUR_ADMOB_INTERSTITIAL_ID";
	
	
	
	string admobBannerID = string.Empty;
	
	
	void Awake()
	{
		instance = this;
	}
	
	
	void Start () 
	{
		admobBannerID = bottomBannerIDObvevio;
		// Random.value lies in [0,1], so the other banner ID is chosen about 30% of the time.
		if (UnityEngine.Random.value < 0.3f) 
		{
			admobBannerID = bottomBannerID;
		}
		RequestInterstial();
	}
		
	internal void RequestBanner ()
	{
		bannerView = new BannerView(admobBannerID, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());

	}

	void RequestInterstial()
	{
		interstial = new InterstitialAd(interstialID);
		interstial.LoadAd(createAdRequest());
	}

	internal void ShowInterstialAd ()
	{
		if (interstial.IsLoaded ()) 
		{
			interstial.Show ();
		}
	}

	AdRequest createAdRequest ()
	{
		// Adds test devices, a keyword, targeting options and a background colour extra; the
		// banner request uses a plain builder instead.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)                       // Simulator.
			.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")  // My test device.
		    .AddKeyword("game")
		    .SetGender(Gender.Male)
		    .TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build()					
				;

	}
	internal void DestroyBanner()
	{
		if (bannerView == null) 
		{
			return;
		}
		bannerView.Hide();
		bannerView.Destroy();
	}

	internal void HideBanner()
	{
		if(bannerView == null)
		{
			return;
		}
		bannerView.Hide();
	}
	internal void ShowBanner()
	{
		if (bannerView == null) 
		{
			return;
		}
		bannerView.Show();
	}

}
