// Stand-in for ChartboostSDK, an ad network: caching makes an interstitial ready, showing uses it up and is recorded.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { MainMenu, GameLoopEnd }

	public static class Chartboost
	{
		internal static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }
		public static void cacheInterstitial(CBLocation location) { cached.Add(location); Host.Records.Add("Chartboost cache " + location); }
		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location)) Host.Records.Add("Chartboost show " + location);
		}
	}
}
