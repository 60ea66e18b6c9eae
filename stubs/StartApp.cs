/*
 * Stand-in for the StartApp ad SDK: not the SDK, and it shows no ads. Each call prints a line, and
 * onBackPressed answers false, as no ad was shown.
 */
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC, STANDARD }
		public enum BannerPosition { TOP }

		public static void init()
		{
			Engine.Print("StartApp init");
		}

		public static void addBanner(BannerType type, BannerPosition position)
		{
			Engine.Print("StartApp addBanner " + type + " " + position);
		}

		public static void loadAd()
		{
			Engine.Print("StartApp loadAd");
		}

		public static void showAd()
		{
			Engine.Print("StartApp showAd");
		}

		public static bool onBackPressed(string gameObjectName)
		{
			Engine.Print("StartApp onBackPressed " + gameObjectName + ": no ad shown");
			return false;
		}
	}
}
