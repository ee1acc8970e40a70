using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows and hides the banner ad at the bottom of the screen. Once remove-ads is bought
/// (isRemoveAds) no banner is shown.
/// </summary>
public class AdsManager {

	/// <summary>
	/// Counts finished levels for the full-screen ad.
	/// </summary>
	public static int showFullAddCounter;
	static BannerView banner;

	public static void bannerShowAds()
	{
		if (PlayerPrefsX.GetBool("isRemoveAds"))
			return;
		if (banner == null)
			banner = new BannerView(AdPosition.Bottom);
		banner.Show();
	}

	public static void bannerhideAds()
	{
		if (banner != null)
			banner.Hide();
	}
}
