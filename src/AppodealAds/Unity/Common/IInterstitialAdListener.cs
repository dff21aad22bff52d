/*
 * Public callback contract for interstitial events, which adds a closed event that the banner
 * contract lacks.
 */
namespace AppodealAds.Unity.Common
{
	public interface IInterstitialAdListener
	{
		void onInterstitialLoaded();
		void onInterstitialFailedToLoad();
		void onInterstitialShown();
		void onInterstitialClosed();
		void onInterstitialClicked();
	}
}
