namespace GoogleMobileAds.Common {
  /// <summary>
  /// Platform clients call these to raise ad lifecycle events. FireAdFailedToLoad passes on the
  /// reason the request failed as text.
  /// </summary>
  internal interface IAdListener {
    // Called when an ad is loaded.
    void FireAdLoaded();

    // Called when an ad request failed.
    void FireAdFailedToLoad(string message);

    // Called just before presenting the user a full screen view, such as
    // after Interstitial.Show() is called or a banner view is clicked.
    void FireAdOpened();

    // Called just before dismissing a full screen view.
    void FireAdClosing();

    // Called just after dismissing a full screen view.
    void FireAdClosed();

    // Called just before the application will background or terminate
    // because the user clicked on an ad that will launch another application
    // (such as the Google Play store).
    void FireAdLeftApplication();
  }
}
