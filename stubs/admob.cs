// Stand-in for the AdMob plug-in (namespace admob): no network and no ad. It keeps what the
// scripts ask of it so the host can read it: the ids, the banner's size and position, and how many
// interstitials were shown. A loaded interstitial raises onAdLoaded at once. Not the plug-in's code.
namespace admob {

	public delegate void AdmobEventHandler (string eventName, string msg);

	public class AdSize {
		public int width, height;

		public static readonly AdSize Banner = new AdSize { width = 320, height = 50 };
	}

	public static class AdPosition {
		public const int TOP_CENTER = 1;
		public const int BOTTOM_CENTER = 4;
	}

	public static class AdmobEvent {
		public const string onAdLoaded = "onAdLoaded";
	}

	public class Admob {
		static Admob instance;

		public AdmobEventHandler bannerEventHandler;
		public AdmobEventHandler interstitialEventHandler;

		public string bannerID, interstitialID;
		/// <summary>
		/// The banner on show: its size (null when none), position and margin.
		/// </summary>
		public AdSize bannerSize;
		public int bannerPosition, bannerMarginY;
		public int interstitialsShown;
		bool interstitialReady;

		public static Admob Instance () {
			if (instance == null) instance = new Admob();
			return instance;
		}

		internal static void Reset () { instance = null; }

		public void initAdmob (string bannerID, string interstitialID) {
			this.bannerID = bannerID;
			this.interstitialID = interstitialID;
		}

		public void showBannerRelative (AdSize size, int position, int marginY) {
			bannerSize = size;
			bannerPosition = position;
			bannerMarginY = marginY;
		}

		public void removeBanner () { bannerSize = null; }

		public bool isInterstitialReady () { return interstitialReady; }

		public void loadInterstitial () {
			interstitialReady = true;
			if (interstitialEventHandler != null) interstitialEventHandler(AdmobEvent.onAdLoaded, "");
		}

		/// <summary>
		/// Shows the loaded interstitial and uses it up.
		/// </summary>
		public void showInterstitial () {
			if (!interstitialReady) return;
			interstitialReady = false;
			interstitialsShown++;
		}
	}
}
