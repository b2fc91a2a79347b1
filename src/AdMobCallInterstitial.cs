using UnityEngine;

public class AdMobCallInterstitial : MonoBehaviour {

    AdmobVNTIS_Interstitial adMobScript;
    // 30 - seconds to wait before calling interstitial ad 
    // and starting to count time again
    float localTimer;

	// Use this for initialization
    void Awake()
    {
        adMobScript = GetComponent<AdmobVNTIS_Interstitial>();
        
    }
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        
        localTimer += Time.deltaTime; // Element of this script in game

        // Requests a show every 30 seconds of frame time. The timer resets whether or not an ad
        // has loaded.
        if (localTimer > 30)
        {
            //A remark here:
			//Play your game while waitin' ad to load. When ad loads, it will show it!
			//If you call showInterstitial soon ("localTimer > 0"), maybe ad will not have time to load, and ad will not show up
            adMobScript.showInterstitial();
            localTimer = 0;
        }
	}
}
