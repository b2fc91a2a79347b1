using UnityEngine;

public class MenuContainer : MonoBehaviour {
    	
	private Animator questoAnimator;
	private bool esce;
	
	// Use this for initialization
	void Awake () {
		// Kept across the load so that it can play its exit animation over the Main scene.
		DontDestroyOnLoad (gameObject);
		questoAnimator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName == "Main" && !esce) {
			// The exit animation starts once, half a second after Main is active, and the object
			// is destroyed 5 seconds after that.
			esce = true;
			Invoke ("animazioneEsci", 0.5f);
		}
	}
	
	void animazioneEsci(){
		questoAnimator.Play("esci");
		Destroy (gameObject, 5f);
	}
}
