/*
 * Requests an interstitial ad for adUnitId when the component starts, and shows it as soon as it
 * reports loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdmobInterstitial : MonoBehaviour {

	// Objects made by AddComponent ("AdmobInterstitial") keep this default.
	public string adUnitId = "interstitial";
	private InterstitialAd interstitial;

	void Start () {
		interstitial = new InterstitialAd (adUnitId);
		// Subscribed before LoadAd, because a load may report at once.
		interstitial.AdLoaded += HandleAdLoaded;
		interstitial.LoadAd (new AdRequest ());
	}

	void HandleAdLoaded (object sender, EventArgs args) {
		interstitial.Show ();
	}
}
