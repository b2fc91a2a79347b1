/*
 * On click, sets margins of 0.3 and 0.3 on the AdmobVNTISObject banner.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	private AdmobVNTIS x;
		
	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
		
	void OnMouseDown () {
		x.setMargins(0.3f, 0.3f);
	}
}
