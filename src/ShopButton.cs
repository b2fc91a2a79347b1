using UnityEngine;

public class ShopButton : MonoBehaviour {

	public Transform shop;

	public Vector3 posizioneDiChiusura;
	public Vector3 posizioneDiApertura;
	public Vector3 posizioneTarget;
	public bool menuAperto;

	void Awake()
	{
		// The shop starts closed, matching menuAperto being false by default.
		posizioneTarget = posizioneDiChiusura;
	}
	
	void OnEnable()
	{
		GetComponent<TouchScript.Gestures.TapGesture> ().Tapped += tappedHandler;
	}
	
	void OnDisable()
	{
		GetComponent<TouchScript.Gestures.TapGesture> ().Tapped -= tappedHandler ;
	}

	void Update()
	{
		//Se l'utente clicca il bottone di apertura o chiusura, il negozio si sposta nel punto desiderato
		shop.position = Vector3.Lerp(shop.position , posizioneTarget , 0.5f);
		
		// Halving never reaches the target exactly, so snap once the gap is under 0.01.
		if(Vector3.Distance(shop.position,posizioneTarget) < 0.01f)
		{
			shop.position = posizioneTarget;
		}


	}

	private void tappedHandler(object sender , System.EventArgs e)
	{
		//suono click
		audio.Play();

		//determina se negozio aperto o chiuso, di conseguenza determina nuovo target
		if(!menuAperto)
		{
			posizioneTarget = posizioneDiApertura;
			menuAperto = true;
		}
		else
		{
			posizioneTarget = posizioneDiChiusura;
			menuAperto = false;
		}
	}

}
