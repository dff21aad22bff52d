/*
 * Declares an internal delegate type that takes no arguments and returns nothing.
 */
namespace AppodealAds.Unity.iOS
{
	internal delegate void AppodealNativeDelegate();
}
