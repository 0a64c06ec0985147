/*
 * Internal callbacks for a finished purchase and for checking whether a SKU is valid.
 */
namespace GoogleMobileAds.Common {
  using GoogleMobileAds.Api;

  internal interface IInAppPurchaseListener {
    void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
    bool FireIsValidPurchase(string sku);
  }
}
