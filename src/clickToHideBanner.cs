/*
 * On mouse click, hides the banner of the AdmobVNTIS found on AdmobVNTISObject.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	private AdmobVNTIS x;

	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
		x.hideBanner();
	}
}
