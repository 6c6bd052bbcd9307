using System;

// Stand-in for the MoPub ad plug-in, which is not rebuilt: it shows no ad, and writes one line for each
// interstitial that the game asks for.
public static class MoPubManager {
	public static string interstitial_MM = "main-menu-interstitial";

	public static void Show_Interstitial(string adUnitId) {
		Console.WriteLine ("interstitial: " + adUnitId);
	}
}
