// Stand-in for the rewarded-video ad network (TapsellSDK). No ads are fetched: by default a request is answered
// with an ad for the zone and showing it plays it to the end; a test may set another answer.
using System;

namespace TapsellSDK
{
	public class TapsellAd
	{
		public string adId;
		public string zoneId;
	}

	public class TapsellAdFinishedResult
	{
		public string adId;
		public string zoneId;
		public bool completed;
		public bool rewarded;
	}

	public class TapsellError
	{
		public string error;
	}

	public class TapsellShowOptions
	{
		public const int ROTATION_UNLOCKED = 3;
		public bool backDisabled;
		public bool immersiveMode;
		public int rotationMode;
		public bool showDialog;
	}

	public static class Tapsell
	{
		public enum Answer { ad, noAd, noNetwork, error }
		public static Answer answer = Answer.ad;
		static Action<TapsellAdFinishedResult> rewardListener;
		static int adsServed;

		public static void initialize(string appKey) { }
		public static string getVersion() => "stand-in";
		public static void setDebugMode(bool debug) { }
		public static void setPermissionHandlerConfig(int config) { }
		public static void setRewardListener(Action<TapsellAdFinishedResult> listener) { rewardListener = listener; }

		public static void requestAd(string zoneId, bool cached, Action<TapsellAd> onAdAvailable, Action<string> onNoAdAvailable,
			Action<TapsellError> onError, Action<string> onNoNetwork, Action<TapsellAd> onExpiring)
		{
			if (answer == Answer.noAd) onNoAdAvailable(zoneId);
			else if (answer == Answer.noNetwork) onNoNetwork(zoneId);
			else if (answer == Answer.error) onError(new TapsellError { error = "ad network error" });
			else onAdAvailable(new TapsellAd { adId = "ad" + (++adsServed), zoneId = zoneId });
		}

		public static void showAd(TapsellAd ad, TapsellShowOptions options)
		{
			rewardListener?.Invoke(new TapsellAdFinishedResult { adId = ad.adId, zoneId = ad.zoneId, completed = true, rewarded = true });
		}
	}
}
