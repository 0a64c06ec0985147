/*
 * Outcome of an in-app purchase, exposing its product id and a finish call.
 */
namespace GoogleMobileAds.Api {
  public interface IInAppPurchaseResult {
    void FinishPurchase();

    string ProductId {
      get;
    }
  }
}
