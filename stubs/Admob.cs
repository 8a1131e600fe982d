// A plain stand-in for the AdMob Unity plugin: no network and no ids checked; it says on standard
// output what it shows or hides.
namespace admob
{
	public delegate void AdmobEventHandler (string eventName, string msg);

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { TOP_CENTER, BOTTOM_CENTER }

	public static class AdmobEvent
	{
		public const string onAdLoaded = "onAdLoaded";
	}

	public class Admob
	{
		static Admob instance;
		bool interstitialReady;

		public event AdmobEventHandler bannerEventHandler;
		public event AdmobEventHandler interstitialEventHandler;

		public static Admob Instance () { return instance ?? (instance = new Admob()); }

		/// <summary>
		/// The ids are ignored and nothing is set up here, while the plugin initialises the ad SDK
		/// with them.
		/// </summary>
		public void initAdmob (string bannerId, string interstitialId) { }

		public void showBannerRelative (AdSize size, AdPosition position, int marginY)
		{
			System.Console.WriteLine("Banner shown at " + position);
		}

		public void removeBanner () { System.Console.WriteLine("Banner removed"); }

		public bool isInterstitialReady () { return interstitialReady; }

		public void showInterstitial ()
		{
			if (!interstitialReady) return;
			interstitialReady = false;
			System.Console.WriteLine("Interstitial shown");
		}

		public void loadInterstitial ()
		{
			// Loading finishes at once and raises onAdLoaded within this call with an empty
			// message, while the plugin loads over the network and reports later.
			interstitialReady = true;
			interstitialEventHandler?.Invoke(AdmobEvent.onAdLoaded, "");
		}
	}
}
