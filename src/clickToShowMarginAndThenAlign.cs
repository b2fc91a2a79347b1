/*
 * On click, sets margins of 0.1 and 0 on the AdmobVNTISObject banner, then applies one rule that
 * aligns it to the bottom.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	
	private AdmobVNTIS x;
	
	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown () {
		x.setMargins(0.1f,0);
		AdmobVNTIS.Rules[] r = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};
		x.setRules(r, 1);
	}
}
