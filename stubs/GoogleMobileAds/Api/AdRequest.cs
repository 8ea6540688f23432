// A plain stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt here: nothing in
// the game calls a member of an ad request.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
