/*
 * Three gender values, where Unknown is the default value of the enum.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
