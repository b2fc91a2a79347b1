/*
 * Works like Continue without the save check: a tap plays the sound and the Scendi animation, then
 * one second later stores carica = 0 in PlayerPrefs and loads scene index 1.
 */
using UnityEngine;

public class NewGame : MonoBehaviour {
	
	public Animator animatorLoad;

	void OnEnable(){
		GetComponent<TouchScript.Gestures.TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable(){
		GetComponent<TouchScript.Gestures.TapGesture>().Tapped -= tappedHandler;
	}
	
	void tappedHandler(object sender, System.EventArgs e){
		audio.Play();
		animatorLoad.Play("Scendi");
		Invoke ("VaiAlGioco", 1f);
	}
	
	void VaiAlGioco(){
		PlayerPrefs.SetInt("carica", 0);
		Application.LoadLevel (1);
	}
}
