/*
 * Platform interstitial contract: create with an ad unit id, load a request, query IsLoaded, show,
 * destroy, and pass a purchase listener with an Android key.
 */
namespace GoogleMobileAds.Common {
  using GoogleMobileAds.Api;

  internal interface IGoogleMobileAdsInterstitialClient {
    // AdMob methods.
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();

    void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
  }
}
