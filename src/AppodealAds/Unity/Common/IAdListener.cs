/*
 * Internal callback contract of seven events: reward amount, loaded, failure with a message,
 * opened, closing, closed and leaving the application.
 */
namespace AppodealAds.Unity.Common
{
	internal interface IAdListener
	{
		void FireRewardUser(int amount);
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}
}
