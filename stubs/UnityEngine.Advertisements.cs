// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no network and no ad. An ad is
// ready once the service is initialised; Show counts the showing in `shown` (for the host to read)
// and reports Finished at once; nothing is ever left showing. Not Unity's code.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;

		/// <summary>
		/// How many ads were shown; host side.
		/// </summary>
		public static int shown;

		public static bool isShowing { get { return false; } }

		public static void Initialize (string appId, bool testMode) { initialized = true; }

		public static bool isReady () { return initialized; }

		public static bool isReady (string zoneId) { return initialized; }

		public static void Show () { Show(null, null); }

		public static void Show (string zoneId, ShowOptions options) {
			shown++;
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}

		internal static void Reset () {
			initialized = false;
			shown = 0;
		}
	}
}
