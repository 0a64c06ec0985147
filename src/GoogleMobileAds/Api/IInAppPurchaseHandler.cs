/*
 * Callbacks an app implements to check purchase SKUs, receive results and supply a key.
 */
namespace GoogleMobileAds.Api {
  public interface IInAppPurchaseHandler {
    void OnInAppPurchaseFinished(IInAppPurchaseResult result);
    bool IsValidPurchase(string sku);
    string AndroidPublicKey {
      get;
    }
  }
}
