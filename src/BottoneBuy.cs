/*
 * Buy button for the upgrade described by the linked Attivazione. Every frame it shows
 * coloreDisattivo once that upgrade is owned and coloreAttivo otherwise. A tap is handled only
 * while the Attivazione is selected. It then buys the upgrade and plays ok, or plays negato.
 */
using UnityEngine;
using TouchScript.Gestures;

public class BottoneBuy : MonoBehaviour {

    public Attivazione attivazioneScript;

    SpriteRenderer questoRenderer;

    public Color coloreAttivo;
    public Color coloreDisattivo;

    public AudioClip ok;
    public AudioClip negato;


    AudioSource suono;

    void Awake()
    {
        questoRenderer = GetComponent<SpriteRenderer>();
        suono = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	if (UpgradeData.upgradeAttivati.Contains(attivazioneScript.nomeUpgrade))
        {
            questoRenderer.color = coloreDisattivo;
        }
        else { questoRenderer.color = coloreAttivo; }
    }

    void OnEnable()
    {
        GetComponent<TapGesture>().Tapped += tappedHandler;
    }

    void OnDisable()
    {
        GetComponent<TapGesture>().Tapped -= tappedHandler;
    }

    void tappedHandler(object sender, System.EventArgs e)
    {
       if (attivazioneScript.selected == true)
        {
            // The purchase needs all three tests to pass: with 100 gold, a gold cost of 100 passes
            // and 101 fails, and an upgrade already owned is refused.
            if (attivazioneScript.costoOro <= UpgradeData.oro && attivazioneScript.costoArancio <= UpgradeData.arancio && !UpgradeData.upgradeAttivati.Contains(attivazioneScript.nomeUpgrade))
            { 
                suono.clip = ok;
                suono.Play();
            // UpgradeMetodi runs first; the costs are deducted afterwards and the name is recorded
            // last.
            UpgradeData.UpgradeMetodi(attivazioneScript.nomeUpgrade);
            UpgradeData.oro -= attivazioneScript.costoOro;
            UpgradeData.arancio -= attivazioneScript.costoArancio;
                        UpgradeData.upgradeAttivati.Add(attivazioneScript.nomeUpgrade);
                Debug.Log("Eseguito");
            }
            else
            {
                suono.clip = negato;
                suono.Play();
                Debug.Log("NO");
            }
        }
    }
}
