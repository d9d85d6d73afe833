// Stand-in for Google Mobile Ads (an ad service, not rebuilt here): there is no ad server, so no ad
// ever loads and none is shown.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { }
		public bool IsLoaded() => false;
		public void Show() => System.Console.WriteLine("ad: " + adUnitId);
	}
}
