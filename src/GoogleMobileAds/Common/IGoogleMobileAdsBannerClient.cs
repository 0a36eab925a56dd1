using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  // This interface exists to remove the methods from the public API
  interface IGoogleMobileAdsBannerClient {
    /// <summary>
    /// The position is set only at creation. No member here moves an existing banner.
    /// </summary>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
    void LoadAd(AdRequest request);
    void ShowBannerView();
    void HideBannerView();
    void DestroyBannerView();
  }
}
