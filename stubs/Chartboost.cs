// Stand-in for the Chartboost SDK: there is no ad network here, so no more-apps page is ever cached, and an
// impression is on screen only while a test's own call sets impressionVisible.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool hasMoreApps(CBLocation location)
		{
			return false;
		}

		public static void showMoreApps(CBLocation location)
		{
			Console.WriteLine("Chartboost: more apps");
		}

		public static bool impressionVisible;

		public static bool isImpressionVisible()
		{
			return impressionVisible;
		}
	}
}
