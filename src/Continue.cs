/*
 * Menu button that keeps its look and collider only when playerProgress.dat exists under
 * Application.persistentDataPath; otherwise Awake tints it with disattivo and disables its
 * collider. A tap plays its audio and the Scendi animation, and VaiAlGioco runs one second later.
 */
using UnityEngine;
using System.IO;

public class Continue : MonoBehaviour {
	
	public Color disattivo;
	private SpriteRenderer questoRenderer;
	private Collider2D questoCollider;
	
	public Animator animatorLoad;
	
	void Awake () {
		questoRenderer = GetComponent<SpriteRenderer> ();
		questoCollider = GetComponent<BoxCollider2D> ();
		if (File.Exists (Application.persistentDataPath + "/playerProgress.dat")) {

		}else{
			questoRenderer.color = disattivo;
			questoCollider.enabled = false;	
		}
	}
	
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
		// Writes 1 under the same key where NewGame writes 0, before both load scene index 1.
		PlayerPrefs.SetInt("carica", 1);
		Application.LoadLevel (1);
	}
}
