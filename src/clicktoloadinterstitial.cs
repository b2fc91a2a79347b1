/*
 * On click, shows an interstitial through the AdmobVNTIS_Interstitial found on
 * AdmobVNTISInterstitialObject.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	private AdmobVNTIS_Interstitial x;

	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	void OnMouseDown () {
		x.showInterstitial();
	}
}
