// Stand-in for the AdmobVNTIS ad plug-in, not the plug-in itself: no ad is shown; each call keeps
// what was asked and prints one line.
using System.Linq;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	/// <summary>The last call, with its arguments.</summary>
	public string asked;

	public void showBanner()
	{
		bannerShown = true;
		Chiesto("showBanner");
	}

	public void hideBanner()
	{
		bannerShown = false;
		Chiesto("hideBanner");
	}

	public void setMargins(float x, float y)
	{
		Chiesto("setMargins " + x + " " + y);
	}

	public void setRules(Rules[] rules, int count)
	{
		Chiesto("setRules " + string.Join(" ", rules.Take(count)));
	}

	void Chiesto(string chiamata)
	{
		asked = chiamata;
		Debug.Log("AdmobVNTIS: " + chiamata);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	/// <summary>How many times an interstitial was asked for.</summary>
	public int shown;

	public void showInterstitial()
	{
		shown++;
		Debug.Log("AdmobVNTIS_Interstitial: showInterstitial");
	}
}
