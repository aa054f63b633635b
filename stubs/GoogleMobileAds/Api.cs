// Stand-in for the Google Mobile Ads plug-in: the two types its client interfaces name; nothing calls them and no ad is served here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
