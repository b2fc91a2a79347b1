using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using TouchScript.Gestures;
using UnityEngine;
using Xunit;

// The game keeps static state (UpgradeData, PlayerPrefs, the loaded scene): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game from the example's scenes, as the program does, and drives it.</summary>
static class Gioco
{
	/// <summary>UpgradeData's static fields as the program starts with them.</summary>
	static readonly Dictionary<FieldInfo, object> iniziali = typeof(UpgradeData).GetFields(BindingFlags.Static | BindingFlags.Public)
		.ToDictionary(f => f, f => f.GetValue(null));

	static Gioco()
	{
		// A test holds a pool thread while the connectivity check's request needs others.
		ThreadPool.SetMinThreads(16, 16);
	}

	/// <summary>A new start of the program on that level, saving in a new folder unless given one.</summary>
	public static void Avvia(int livello, string cartella = null)
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> campo in iniziali)
			campo.Key.SetValue(null, campo.Value is List<string> ? new List<string>() : campo.Value);
		Application.persistentDataPath = cartella ?? Directory.CreateTempSubdirectory().FullName;
		Scene.Registra();
		Host.Load(livello);
		Host.Frame();
	}

	public static T Di<T>(string nome)
	{
		return GameObject.Find(nome).GetComponent<T>();
	}

	public static bool Tocca(string nome)
	{
		return Di<TapGesture>(nome).Tap();
	}

	public static void Aspetta(float secondi)
	{
		Host.Run(secondi);
	}

	/// <summary>Gives the connectivity check's worker that much real time to answer, then a frame.</summary>
	public static void AspettaRisposta(int millisecondi)
	{
		Thread.Sleep(millisecondi);
		Aspetta(1 / 60f);
	}

	public static List<GameObject> Attivi(string nome)
	{
		return Host.objects.Where(o => o.activeInHierarchy && o.name == nome).ToList();
	}

	/// <summary>Fires the cannon at the crosshair, moved to (x, y).</summary>
	public static void Spara(float x, float y)
	{
		Tocca("Cannone");
		GameObject.Find("mirino").transform.position = new Vector3(x, y, 0);
	}

	/// <summary>A wave of one ship, started at once; the next wave is a minute away.</summary>
	public static void UnaNave()
	{
		UpgradeData.frequenzaNemici = 1;
		UpgradeData.numeroNemici = 1;
		Aspetta(1.1f);
		UpgradeData.frequenzaNemici = 60;
	}
}
