/*
 * Resets every UpgradeData value to its starting amount when the attached tap gesture fires, then
 * reloads scene 1.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour {

	void OnEnable()
	{
		GetComponent<TouchScript.Gestures.TapGesture> ().Tapped += tappedHandler;
	}
	
	void OnDisable()
	{
		// Unsubscribing keeps a disabled button from reacting to taps.
		GetComponent<TouchScript.Gestures.TapGesture> ().Tapped -= tappedHandler ;
	}

	private void tappedHandler(object sender , System.EventArgs e)
	{
		
		UpgradeData.oro = 0;
		UpgradeData.oroPerClick =1;
		UpgradeData.oroAutoClick= 0;
		UpgradeData.arancio=0;
		UpgradeData.arancioPerClick=1;
		UpgradeData.arancioAutoClick=0;
		UpgradeData.forzaCannone=5;
		UpgradeData.rateCannone= 0.55f;
		UpgradeData.frequenzaDeltaplano = 100;
		UpgradeData.frequenzaNemici =60;
		UpgradeData.rubatoNemici=10;
		UpgradeData.upgradeAttivati = new System.Collections.Generic.List<string>();
		// While carica is 0, SaveLoad.Load skips the save file.
		PlayerPrefs.SetInt("carica",0);
		
		Application.LoadLevel(1);
	}
}
