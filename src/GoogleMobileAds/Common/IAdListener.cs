namespace GoogleMobileAds.Common {
  // This interface exists to remove the methods from the public API
  interface IAdListener {
    /// <summary>
    /// With no access modifier this interface is internal, so callers sit in this assembly.
    /// </summary>
    void FireAdLoaded();

    void FireAdFailedToLoad(string message);
    void FireAdOpened();
    void FireAdClosing();
    void FireAdClosed();
    void FireAdLeftApplication();
  }
}
