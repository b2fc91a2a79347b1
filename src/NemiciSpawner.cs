/*
 * Every UpgradeData.frequenzaNemici seconds, sets the ad flag, plays a sound and activates
 * UpgradeData.numeroNemici pooled enemies, one per second.
 */
using UnityEngine;

public class NemiciSpawner : MonoBehaviour 
{
	private float localTimer;
	public ObjectPooler nemiciPooler;
	public AdMobCall adMobScript;
	
	private void Start () 
	{
		
	}

	private void Update () 
	{
		localTimer += Time.deltaTime;
		if(localTimer >= UpgradeData.frequenzaNemici)
		{
			adMobScript.vai = true;

			localTimer = 0.0f;
			audio.Play();
			for (int i = 0; i < UpgradeData.numeroNemici; i++)
			{
				// Staggered delays: with three enemies they appear 1, 2 and 3 seconds after the
				// wave starts.
				Invoke("CreaNemico", (i+1));
			}
		}
	}

	void CreaNemico()
	{
		GameObject inGioco = nemiciPooler.GetPooledObject();
		if (inGioco == null)
			return;
		inGioco.SetActive(true);
	}
}
