/*
 * On click, applies two rules to the AdmobVNTISObject banner, left aligned and vertically centred;
 * the count 2 matches the array length.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	
	private AdmobVNTIS x;
		
	// Use this for initialization
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
		
	void OnMouseDown () {
		AdmobVNTIS.Rules[] r = {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL};
		x.setRules(r, 2);
	}
}
