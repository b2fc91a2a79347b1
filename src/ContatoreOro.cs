using UnityEngine;

public class ContatoreOro : MonoBehaviour {

    TextMesh tMesh;

    ulong localValueOro;

    void Awake()
    {    // Attiviamo le proprietà dell'elemento
        tMesh = GetComponent<TextMesh>();
        renderer.sortingLayerName = "GUI";
    }

    // Use this for initialization
    void Start () {
        localValueOro = UpgradeData.oro; // Le due variabili sono uguali.
	}
	
	// Update is called once per frame
	void Update () {
        // Lerp with t = deltaTime × 30; at 30 fps t = 1, reaching the total in one frame.
        localValueOro = (ulong)Mathf.Lerp(localValueOro, UpgradeData.oro, Time.deltaTime * 30); // Ad ogni frame LOCAL varia rispetto al valore del SISTEMA.

        // A gap of 10 or less, on either side of the total, snaps the display to the exact value.
        if (UpgradeData.oro - localValueOro <= 10 || localValueOro - UpgradeData.oro <= 10)
        {
            localValueOro = UpgradeData.oro;
        } // Correzione per quando la differenza di valore tra le due cifre è 0, chiaramente per non fargli fare 3000018 - ecc.

        tMesh.text = NumeroFormattato.FormattaNumero(localValueOro.ToString());

	}
}
