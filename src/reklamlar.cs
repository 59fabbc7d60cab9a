/*
 * Creates an interstitial ad object on start and asks it to show.
 */
using UnityEngine;
 
public class reklamlar : MonoBehaviour {
	public AdmobVNTIS_Interstitial AI;
	void Start () {
		AI = new AdmobVNTIS_Interstitial();
    	AI.showInterstitial();
	}
}
