using UnityEngine;
using TouchScript.Gestures;
using TouchScript.Hit;

/// <summary>
/// A tap adds oroPerClick; every 5 seconds an automatic click adds oroAutoClick.
/// </summary>
public class AggiungiOroOnTap : MonoBehaviour {

    public ObjectPooler mineObjectPooler;

    float localTimer;
    public float offsetNumberAmount = 3;

    float posOffsetNumberX;
    float negOffsetNumberX;

    float posOffsetNumberY;
    float negOffsetNumberY;

    void Start()
    { // Velocizziamo il tutto
        // The spawn box is fixed at Start to ±offsetNumberAmount around the start position. With y
        // = 1 and offset 3, numbers land between y -2 and 4.
        posOffsetNumberX = transform.position.x + offsetNumberAmount;
        negOffsetNumberX = transform.position.x - offsetNumberAmount;

        posOffsetNumberY = transform.position.y + offsetNumberAmount;
        negOffsetNumberY = transform.position.y - offsetNumberAmount;
    }

    void Update()
    {
       localTimer += Time.deltaTime; // Element of this script in game
        if (localTimer > 5)
        { // Ogni 5 secondi parte l'Autoclick
            localTimer = 0;
            GameObject mine01 = mineObjectPooler.GetPooledObject();

            // With an empty pool the automatic click is skipped and the timer still resets, so no
            // oro is added.
            if (mine01 == null)  // Se è vuoto, ossia nessun elemento all'interno del POOL, esci
                return;

            // Se c'è qualcosa dentro il POOL, procedi
            // Genero una posizione casuale 
            mine01.transform.position = new Vector3(Random.Range(negOffsetNumberX, posOffsetNumberX), Random.Range(negOffsetNumberY, posOffsetNumberY), 0);

            // FACCIO + 1 CLICK
            MineNumber script01 = mine01.GetComponent<MineNumber>();
            script01.autoClick = true;

            mine01.SetActive(true);
            UpgradeData.oro += UpgradeData.oroAutoClick;
        }
    }

    void OnEnable()
    {
        // Needs a TapGesture on this object; pairing with OnDisable keeps one handler per enable.
        GetComponent<TapGesture>().Tapped += tappedHandler;
    }

    void OnDisable()
    {
        GetComponent<TapGesture>().Tapped -= tappedHandler;
    }
    // on tapped attiva la miniera
    

    void tappedHandler(object sender, System.EventArgs e)
    {
        GameObject mine01 = mineObjectPooler.GetPooledObject();

        // An empty pool means the tap earns nothing.
        if (mine01 == null)  // Se è vuoto, ossia nessun elemento all'interno del POOL, esci
            return;

        // Se c'è qualcosa dentro il POOL, procedi
        // Genero una posizione casuale 
        mine01.transform.position = new Vector3(Random.Range(negOffsetNumberX, posOffsetNumberX), Random.Range(negOffsetNumberY, posOffsetNumberY), 0);
        mine01.SetActive(true);

        UpgradeData.oro += UpgradeData.oroPerClick;
    }
}
