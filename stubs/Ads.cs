// Stand-ins for the Unity Ads and AdMob plug-ins: no network, each call logged.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true, isInitialized;
		public static void Show () => Debug.Log ("Unity ad shown");
		public static void Initialize (string gameId, bool testMode) { isInitialized = true; Debug.Log ("Unity Ads initialised: " + gameId); }
	}
}

namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool ready;
		public static bool isInterstitalReady () => ready;
		/// <summary>
		/// Marks the interstitial ready at once, whereas the AdMob plug-in reports ready only after
		/// loading completes.
		/// </summary>
		public static void requestInterstital (string unitId) { ready = true; Debug.Log ("AdMob interstitial requested: " + unitId); }
		public static void displayInterstital () { ready = false; Debug.Log ("AdMob interstitial shown"); }
	}
}
