// Stand-in for the StartApp ad SDK's back-key plug-in: no ad network is reached. One back ad can
// be loaded; showing it uses it up, and it is reported on standard output.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void loadAd()
		{
			loaded = true;
			Console.WriteLine("ads: StartApp back ad loaded");
		}

		// True when a back ad was loaded and shown; false when none is, so the caller quits.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			loaded = false;
			Console.WriteLine("ads: StartApp back ad shown");
			return true;
		}
	}
}
