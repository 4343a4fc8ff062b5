// A plain stand-in for the ad plugin, not the plugin: no network and no ads; showing one prints a line.
using System;

public static class EasyGoogleMobileAds {
	static InterstitialManager manager = new InterstitialManager();

	public static InterstitialManager GetInterstitialManager() {
		return manager;
	}
}

public class InterstitialManager {
	string unit;
	Interstitial ad = new Interstitial();

	public void PrepareInterstitial(string id) {
		unit = id;
	}

	public Interstitial GetInterstitial() {
		return ad;
	}

	public void ShowInterstitial() {
		Console.WriteLine("ad shown: " + unit);
	}
}

public class Interstitial {
	public delegate void SimpleDelegate();
	public SimpleDelegate OnAdLeftApplication;
}
