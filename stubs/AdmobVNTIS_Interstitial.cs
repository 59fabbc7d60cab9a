// Stand-in for the AdMob interstitial (an ad service): it shows no ad and logs that one was shown.
using UnityEngine;

public class AdmobVNTIS_Interstitial {
	public void showInterstitial() {
		Debug.Log("interstitial shown (ad-service stand-in: no ad)");
	}
}
