using UnityEngine;

public class DeltaplanoSpawner : MonoBehaviour {

    float localTimer;
    public GameObject deltaplano;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        localTimer += Time.deltaTime;
	    
        // Re-enables deltaplano every interval, even if it is still active.
        if (localTimer >= UpgradeData.frequenzaDeltaplano)
        {
            deltaplano.SetActive(true);
            localTimer = 0;
        }
	}
}
