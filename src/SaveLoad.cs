/*
 * Persists the UpgradeData values as XML in playerProgress.dat under
 * Application.persistentDataPath, with PlayerProgress as the serialized copy of those fields. Load
 * runs when the component is enabled and copies a saved file back into UpgradeData. Update then
 * writes a fresh file every five seconds.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;
using System;
using System.Collections.Generic;


/// <summary>
/// XmlSerializer relies on the public fields and the implicit parameterless constructor this class
/// has.
/// </summary>
[Serializable]
public class PlayerProgress
{
	public ulong oro;
	public uint oroPerClick;
	public uint oroAutoClick;
	public ulong arancio;
	public uint arancioPerClick;
	public uint arancioAutoClick;
	public float forzaCannone;
	public float rateCannone;
	public float frequenzaDeltaplano;
	public float frequenzaNemici;
	public int rubatoNemici;
	public List<String> upgradeAttivati;
}

public class SaveLoad : MonoBehaviour {
	
	private float localTimer;


	void OnEnable()
	{
		//Carica il gioco appena inizia
		Load ();
	}

	void Update()
	{
		localTimer +=Time.deltaTime;

		// The timer resets to zero rather than subtracting 5, so at 0.02 s frames a save happens
		// every 5.02 s.
		if(localTimer > 5 )
		{
			Save();
			localTimer = 0;
		}

	}

	void Load()
	{
		//Carica se esiste un salvataggio
		int carica = PlayerPrefs.GetInt("carica");
		// PlayerPrefs.GetInt returns 0 for a missing key, so the file is read only after carica
		// has been set to 1. ResetButton sets it back to 0.
		if (File.Exists (Application.persistentDataPath + "/playerProgress.dat") && carica == 1 )
		{
			XmlSerializer serializer = new XmlSerializer (typeof(PlayerProgress));
			FileStream file = File.Open (Application.persistentDataPath + "/playerProgress.dat", FileMode.Open);
			PlayerProgress data = null;
			try
			{
				// XmlSerializer reports malformed content as InvalidOperationException. The
				// exception is swallowed, data stays null, and the current UpgradeData values are
				// kept.
				data = (PlayerProgress)serializer.Deserialize (file);
			}
			catch (InvalidOperationException)
			{
			}
			file.Close ();

			if (data == null)
				return;

			UpgradeData.oro = data.oro;
			UpgradeData.oroPerClick = data.oroPerClick;
			UpgradeData.oroAutoClick = data.oroAutoClick;
			UpgradeData.arancio = data.arancio;
			UpgradeData.arancioPerClick = data.arancioPerClick;
			UpgradeData.arancioAutoClick = data.arancioAutoClick;
			UpgradeData.forzaCannone = data.forzaCannone;
			UpgradeData.rateCannone = data.rateCannone;
			UpgradeData.frequenzaDeltaplano = data.frequenzaDeltaplano;
			UpgradeData.frequenzaNemici = data.frequenzaNemici;
			UpgradeData.rubatoNemici = data.rubatoNemici;
			UpgradeData.upgradeAttivati = data.upgradeAttivati;

			Debug.Log ("LOAD");
		}
	}
	
	void Save()
	{

		//Salva le variabili del gioco per il futuro
		XmlSerializer serializer = new XmlSerializer (typeof(PlayerProgress));
		// File.Create truncates any existing file, so each save fully replaces the previous one.
		FileStream file = File.Create (Application.persistentDataPath + "/playerProgress.dat");
		PlayerProgress data = new PlayerProgress ();
		data.oro = UpgradeData.oro;
		data.oroPerClick = UpgradeData.oroPerClick;
		data.oroAutoClick = UpgradeData.oroAutoClick;
		data.arancio = UpgradeData.arancio;
		data.arancioPerClick = UpgradeData.arancioPerClick;
		data.arancioAutoClick = UpgradeData.arancioAutoClick;
		data.forzaCannone = UpgradeData.forzaCannone;
		data.rateCannone = UpgradeData.rateCannone;
		data.frequenzaDeltaplano = UpgradeData.frequenzaDeltaplano;
		data.frequenzaNemici = UpgradeData.frequenzaNemici;
		data.rubatoNemici = UpgradeData.rubatoNemici; 
		data.upgradeAttivati = UpgradeData.upgradeAttivati;


		serializer.Serialize (file , data);
		file.Close ();


		Debug.Log ("SAVE");
	}
	
}
