// A plain stand-in for Unity Ads: no network and no id checked; Show says that an ad is shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId, bool testMode) { initialized = true; }

		public static bool isReady () { return initialized; }

		public static void Show () { System.Console.WriteLine("Ad shown"); }
	}
}
