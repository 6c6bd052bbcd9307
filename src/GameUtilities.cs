/*
 * Holds the app's store identifiers and opens external pages via Application.OpenURL; all members
 * are static, so callers need no scene instance.
 */
using UnityEngine;
public class GameUtilities : MonoBehaviour {
	public static string GAME_NAME = "US Police Dog Crime Chase Sim: Prison Escape";
	public static string PACKAGE_NAME = "com.example.police.dog.crime.chase.prison.escape";
	public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Sample+Studio&hl=en";
	public static string PRIVACY_URL = "https://studio.example/2018/03/privacy-policy.html";	
	public static void rateUsLink () {
		// The store listing address is built from PACKAGE_NAME at call time, so changing that
		// field retargets this link.
		string url = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME + "&hl=en";
		Application.OpenURL (url);
	}
	public static void moreAppsLink() {
		Application.OpenURL (MORE_APPS_URL);
	}
	public static void PrivacyPolicyLink() {
		Application.OpenURL (PRIVACY_URL);
	}
}
