/*
 * Platform banner contract: the create call takes the unit id, size and position, and the load,
 * show, hide and destroy calls take none.
 */
namespace GoogleMobileAds.Common {
  using GoogleMobileAds.Api;

  internal interface IGoogleMobileAdsBannerClient {
    // AdMob methods
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }
}
