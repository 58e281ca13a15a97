// Stand-in for the DorbeVan ad SDK: no ad is fetched or shown; each call only prints that an ad
// would be shown.
using UnityEngine;

public static class DorbeVan {
	public enum TeldetixAdPostion { Bottom }

	public static void ShowAddBanner (TeldetixAdPostion position) {
		Engine.Print ("ad: banner at the " + position.ToString ().ToLowerInvariant ());
	}

	public static void ShowUnityAd () {
		Engine.Print ("ad: full screen");
	}
}
