// Stand-in for the ads plugin's AdRequest: ads are not rebuilt here, and no member of it is called.
namespace GoogleMobileAds.Api {
  public class AdRequest {
  }
}
