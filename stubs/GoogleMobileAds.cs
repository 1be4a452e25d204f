// Stand-in for Google Mobile Ads (AdMob): not its code. An ad service is not rebuilt here: the
// stand-in prints what it is asked to load and show.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public enum Gender { Male }

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			/// <summary>
			/// These drop their arguments, and Build gives an empty request; the real builder keeps
			/// them.
			/// </summary>
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder SetGender(Gender gender) { return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) { Debug.Log("AdMob banner " + adUnitId + ": loaded"); }
		public void Show() { Debug.Log("AdMob banner " + adUnitId + ": shown"); }
		public void Hide() { Debug.Log("AdMob banner " + adUnitId + ": hidden"); }
		public void Destroy() { Debug.Log("AdMob banner " + adUnitId + ": destroyed"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Loaded at once, unlike the real ad, which loads later.
		/// </summary>
		public void LoadAd(AdRequest request) { loaded = true; Debug.Log("AdMob interstitial " + adUnitId + ": loaded"); }
		public bool IsLoaded() { return loaded; }
		public void Show() { loaded = false; Debug.Log("AdMob interstitial " + adUnitId + ": shown"); }
	}
}
