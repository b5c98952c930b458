// Stand-in for the Chartboost SDK (Chartboost, CBLocation) and Heyzap's HeyzapAds: each call prints `ads: ...`.
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString() => name;
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => Engine.Print("ads: chartboost cache interstitial " + location);
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) => Engine.Print("ads: heyzap start " + publisherId);
}
