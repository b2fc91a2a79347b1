using UnityEngine;

public class ContatoreArancio : MonoBehaviour {
    TextMesh tMesh;

    ulong localValueArancio;

    void Awake()
    {    // Attiviamo le proprietà dell'elemento
        tMesh = GetComponent<TextMesh>();
        renderer.sortingLayerName = "GUI";
    }

    // Use this for initialization
    void Start () {
        localValueArancio = UpgradeData.arancio; // Le due variabili sono uguali.
	}
	
	// Update is called once per frame
	void Update () {
        // Eases toward the real total with t = deltaTime × 30; at 1/60 s per frame, half the gap
        // closes each frame.
        localValueArancio = (ulong)Mathf.Lerp(localValueArancio, UpgradeData.arancio, Time.deltaTime * 30); // Ad ogni frame LOCAL varia rispetto al valore del SISTEMA.

        // Within 10 of the target the display snaps, so it ends exactly on the total.
        if (UpgradeData.arancio - localValueArancio <= 10 || localValueArancio - UpgradeData.arancio <= 10)
        {
            localValueArancio = UpgradeData.arancio;
        } // Correzione per quando la differenza di valore tra le due cifre è 0, chiaramente per non fargli fare 3000018 - ecc.

        tMesh.text = NumeroFormattato.FormattaNumero(localValueArancio.ToString());

	}
}
