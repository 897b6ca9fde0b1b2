// Stand-ins for the ad networks (Unity Ads, Heyzap, AdMob, AppLovin, StartApp): there is no ad
// server here, so an ad that a network shows is a printed line naming the network and the kind.
using UnityEngine;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool Show(string kind){
			Debug.Log("Unity Ads: " + kind);
			return true;
		}
	}
}

namespace StartApp {

	public static class StartAppWrapper {
		static bool loaded;

		public static void loadAd(){
			loaded = true;
		}

		// Shows the loaded ad, if there is one.
		public static bool onBackPressed(string gameObjectName){
			if (!loaded)
				return false;
			loaded = false;
			Debug.Log("StartApp: back ad");
			return true;
		}

		public static bool showAd(string kind){
			Debug.Log("StartApp: " + kind);
			return true;
		}
	}
}

public static class Heyzap {
	public static bool Show(string kind){
		Debug.Log("Heyzap: " + kind);
		return true;
	}
}

public static class AdMob {
	public static bool Show(string kind){
		Debug.Log("AdMob: " + kind);
		return true;
	}
}

public static class AppLovin {
	public static bool Show(string kind){
		Debug.Log("AppLovin: " + kind);
		return true;
	}
}
