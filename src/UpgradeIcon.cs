/*
 * Shop icon for one upgrade. Awake greys it with coloreDisattivo when it has a prerequisite, and
 * Update polls UpgradeData.upgradeAttivati every frame: the icon turns white once dipendeDa is
 * bought and coloreAttivazione once nomeUpgrade itself is, after which polling stops. A tap, when
 * the prerequisite is met or none is set, moves the attivazione marker onto the icon and copies
 * the name, description and both costs into attivazioneScript, with selected set.
 */
using UnityEngine;

public class UpgradeIcon : MonoBehaviour {

	public int costoOro;
	public int costoArancio;
	public string nomeUpgrade;
	public string descrizioneUpgrade;
	
	public bool haDipendenza;	
	public string dipendeDa;
	
	public Transform attivazione;
	public Attivazione attivazioneScript;
	
	private SpriteRenderer questoRenderer;
	private bool disattivo = true;
	
	public Color coloreAttivazione;
	public Color coloreDisattivo;

	// Use this for initialization
	void Awake () {
		questoRenderer = GetComponent<SpriteRenderer> ();
		if (haDipendenza) {
			questoRenderer.color = coloreDisattivo;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(disattivo){
			if(haDipendenza && UpgradeData.upgradeAttivati.Contains(dipendeDa)){
				questoRenderer.color = Color.white;
			}

			// This check runs after the prerequisite test, so when both hold in the same frame the
			// bought colour replaces the white.
			if(UpgradeData.upgradeAttivati.Contains(nomeUpgrade)){
				questoRenderer.color = coloreAttivazione;
				disattivo = false;
			}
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
		
		if(haDipendenza){
			if(UpgradeData.upgradeAttivati.Contains(dipendeDa)){
				attivazione.position = transform.position;
				attivazioneScript.nomeUpgrade = nomeUpgrade;
				attivazioneScript.descrizione = descrizioneUpgrade;
				attivazioneScript.costoOro = (uint)costoOro;
				attivazioneScript.costoArancio = (uint)costoArancio;
				attivazioneScript.selected = true;
			}
		} else {
			attivazione.position = transform.position;
			attivazioneScript.nomeUpgrade = nomeUpgrade;
			attivazioneScript.descrizione = descrizioneUpgrade;
			attivazioneScript.costoOro = (uint)costoOro;
			attivazioneScript.costoArancio = (uint)costoArancio;
			attivazioneScript.selected = true;			
		}
	}
}
