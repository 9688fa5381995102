// Stand-ins for the ad services (Unity Ads, AdMob, Chartboost) and the billing service: no network
// and no store. Each ad prints what it would show, so a run can see it. Also PlayerPrefsX, a small
// replacement of the community helper that stores a bool as a PlayerPrefs int.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool IsReady () {
			return true;
		}

		public static void Show () {
			Console.WriteLine ("[ad] Unity Ads video");
		}
	}
}

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("[ad] Chartboost interstitial");
		}
	}
}

/// <summary>
/// Sits on the object tagged "Admob" in every scene.
/// </summary>
public class AdmobAds : MonoBehaviour {
	public BannerView bannerView = new BannerView ();

	public void ShowInterstitial () {
		print ("[ad] AdMob interstitial");
	}
}

public class BannerView {
	public void Show () {
		Console.WriteLine ("[ad] AdMob banner shown");
	}

	public void Hide () {
		Console.WriteLine ("[ad] AdMob banner hidden");
	}
}

public static class PlayerPrefsX {
	public static bool GetBool (string key) {
		return PlayerPrefs.GetInt (key) == 1;
	}

	public static void SetBool (string key, bool value) {
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
}

/// <summary>
/// The store answers unpaid. Only a test's own call sets paid; nothing in the game does.
/// </summary>
public class IAPManager {
	public static readonly IAPManager instance = new IAPManager ();
	public bool paid;

	public void BuyNoAd () {
		main_menu_script menu = SceneManager.objects.Select (o => o.GetComponent<main_menu_script> ()).First (m => m != null);
		if (paid) {
			GameManager.Instance.remove_ads ();
			menu.AdsPurchased ();
		} else {
			Console.WriteLine ("[store] no-ads purchase not paid");
			menu.AdsNotPurchased ();
		}
	}
}
