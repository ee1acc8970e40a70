// Stand-in for the Google Mobile Ads banner that AdsManager shows and hides. No ad is served: it
// only keeps whether the banner is on the screen.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		/// <summary>The banner on the screen, or null.</summary>
		public static BannerView onScreen;
		public readonly AdPosition position;
		public BannerView(AdPosition position) { this.position = position; }
		public void Show() { onScreen = this; }
		public void Hide() { if (onScreen == this) onScreen = null; }
	}
}
