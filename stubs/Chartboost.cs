// Stand-in for the Chartboost ad SDK: there is no ad network here, so each call prints a line
// naming it.
using System;

namespace ChartboostSDK {
	public enum CBLocation { Default }

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) { Console.WriteLine ("Chartboost.showInterstitial " + location); }
	}

	public static class CBExternal {
		public static void cacheInterstitial (CBLocation location) { Console.WriteLine ("CBExternal.cacheInterstitial " + location); }
	}
}
