using UnityEngine;

public class MenuContainer : MonoBehaviour {
    	
	private Animator questoAnimator;
	
	// Use this for initialization
	void Awake () {
		// Kept across the load so that it can play its exit animation over the Main scene.
		DontDestroyOnLoad (gameObject);
		questoAnimator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName == "Main") {
			// The exit animation starts half a second after Main is active, and the object is
			// destroyed 5 seconds after that.
			Invoke ("animazioneEsci", 0.5f);
		}
	}
	
	void animazioneEsci(){
		questoAnimator.Play("esci");
		Destroy (gameObject, 5f);
	}
}
