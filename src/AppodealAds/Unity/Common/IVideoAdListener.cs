/*
 * Public callback contract for video events, with a finished event that is separate from closed.
 */
namespace AppodealAds.Unity.Common
{
	public interface IVideoAdListener
	{
		void onVideoLoaded();
		void onVideoFailedToLoad();
		void onVideoShown();
		void onVideoFinished();
		void onVideoClosed();
		void onVideoClicked();
	}
}
