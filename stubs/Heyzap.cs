// Stand-in for the Heyzap ad SDK: there is no ad network here, so each call prints a line naming it
// and no interstitial is ever available.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisher_id, int options) { Console.WriteLine ("HeyzapAds.Start " + publisher_id); }
	}

	public static class HZIncentivizedAd {
		public static void Fetch () { Console.WriteLine ("HZIncentivizedAd.Fetch"); }
	}

	public class HZBannerShowOptions {
		public string Position;
	}

	public static class HZBannerAd {
		public static void ShowWithOptions (HZBannerShowOptions showOptions) { Console.WriteLine ("HZBannerAd.ShowWithOptions " + showOptions.Position); }
	}

	public static class HZInterstitialAd {
		public static bool IsAvailable () {
			Console.WriteLine ("HZInterstitialAd.IsAvailable");
			return false;
		}

		public static void Show () { Console.WriteLine ("HZInterstitialAd.Show"); }
	}
}
