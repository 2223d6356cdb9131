// Stand-in for the Chartboost ad SDK: it remembers which locations were cached and prints what
// would be shown. It shows no ad.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) { cached.Add(location); }

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log(cached.Contains(location) ? "Chartboost: interstitial shown at " + location
				: "Chartboost: no interstitial cached at " + location);
		}
	}
}
