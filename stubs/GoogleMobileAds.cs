// Stand-in for the Google Mobile Ads API (GoogleMobileAds.Api), whose ad service cannot be had here:
// an ad loads at once, and showing it writes one console line.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}

	public class InterstitialAd {
		readonly string adUnitId;

		public event EventHandler<EventArgs> AdLoaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			AdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void Show () {
			Console.WriteLine ("Ad: interstitial shown, ad unit " + adUnitId);
		}
	}
}
