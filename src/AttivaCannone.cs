using UnityEngine;
using TouchScript.Gestures;

public class AttivaCannone : MonoBehaviour {
    bool toccato;

    public GameObject testaCannone;
    public GameObject mirino;

    public Transform spawnerProiettiliTransform;

    public ObjectPooler proiettiliPooler;

    public float fireRate = 0.2f;

    Vector3 posizioneTestaCannone;

    // Use this for initialization
    void Start () {
        posizioneTestaCannone = testaCannone.transform.position;
    }

    void OnEnable()
    {
        GetComponent<TapGesture>().Tapped += tappedHandler;
    }

    void OnDisable()
    {
        GetComponent<TapGesture>().Tapped -= tappedHandler;
    }

    // Update is called once per frame
    void Update () {
	if (toccato == true)
        {
            // Shakes the head horizontally by up to 0.2 units around its start position while
            // firing.
            testaCannone.transform.position = new Vector3(posizioneTestaCannone.x + Mathf.Sin(Time.time*25)*0.2f, posizioneTestaCannone.y, 0);
        }
	}

    void tappedHandler(object sender, System.EventArgs e)
    {
        if (toccato == false)
        {
            toccato = true;
            mirino.SetActive(true);
            // A DisattivaMirino still pending from a stop just before goes, with the fire it ends.
            CancelInvoke();
            // The fire period is read once when firing starts; a changed rateCannone applies from
            // the next activation.
            InvokeRepeating("Spara", 0.1f, UpgradeData.rateCannone);
        }
        else
        {
            toccato = false;
            // Firing stops only after about five frames' time, when DisattivaMirino cancels all
            // invokes.
            Invoke("DisattivaMirino", Time.deltaTime * 5);
            
        }
        
    }
    void DisattivaMirino()
    {
        mirino.SetActive(false);
        CancelInvoke();
    }

    void Spara()
        {
        GameObject proiettile01 = proiettiliPooler.GetPooledObject();

        if (proiettile01 == null)  // Se è vuoto, ossia nessun elemento all'interno del POOL, esci
            return;

        // Se c'è qualcosa dentro il POOL, procedi
        proiettile01.transform.position = spawnerProiettiliTransform.position;

        // Each shot costs oroPerClick gold; at or below that amount gold goes to 0 instead of
        // wrapping the unsigned total.
        UpgradeData.oro = UpgradeData.oro > UpgradeData.oroPerClick ? UpgradeData.oro - UpgradeData.oroPerClick : 0;
                // fai il - 1 sempre, ma se ora è meno di 1, metti a 0 gli ori.

        proiettile01.SetActive(true);

    }
}
