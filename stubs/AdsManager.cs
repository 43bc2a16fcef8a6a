// Stand-in for the game's ad service (Unity Ads, Heyzap, AdMob and StartApp behind one manager):
// no ad network is reached; each call says on standard output which network it started or which
// ad it showed.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void InitUnityadd(string gameId) { Say("Unity Ads started"); }
	public void InitHeyzappadd(string publisherId) { Say("Heyzap started"); }
	public void InitAdmob(string bannerId, string interstitialId) { Say("AdMob started"); }
	public void InitStartApp() { Say("StartApp started"); }
	public void ShowUnityAdd() { Say("Unity ad shown"); }
	public void ShowHeyzappadd() { Say("Heyzap ad shown"); }
	public void ShowInterstitial() { Say("AdMob interstitial shown"); }
	public void ShowStartApp() { Say("StartApp ad shown"); }

	static void Say(string what) { Console.WriteLine("ads: " + what); }
}
