/*
 * Holds one upgrade's name, description, gold and orange costs, and its selected flag, and
 * rewrites its three text meshes from those fields every frame, with both costs passed through
 * NumeroFormattato.FormattaNumero.
 */
using UnityEngine;

public class Attivazione : MonoBehaviour {

    public TextMesh DescrizioneText;
    public TextMesh costoOroText;
    public TextMesh costoArancioText;

    public string descrizione;
    public string nomeUpgrade;
    public uint costoOro;
    public uint costoArancio;

    public bool selected;


// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void Update () {
	DescrizioneText.text = descrizione;
    costoOroText.text = NumeroFormattato.FormattaNumero(costoOro.ToString());
    costoArancioText.text = NumeroFormattato.FormattaNumero(costoArancio.ToString());

    }
}
