using UnityEngine;
using System.Net;
using System.IO;
using System.Threading.Tasks;

/// <summary>
/// Shows the banner 15 seconds after vai is set and hides it 7 seconds later. Shows a fallback
/// background when the connectivity check fails.
/// </summary>
public class AdMobCall : MonoBehaviour {

    float localTimer;

    AdmobVNTIS adMobScript;

    public bool vai;

    public Transform minieraOro;
    public Transform minieraArancio;
    public BoxCollider2D bottoneShop;
    public ShopButton shopButtonScript;

    public GameObject advertBackGround;
    public string indirizzoVerifica = "http://google.com";

    // The connectivity check under way on a worker thread; null when no answer is awaited.
    Task<string> verifica;

	// Use this for initialization
	void Awake () {
        adMobScript = GetComponent<AdmobVNTIS>();
        
    }
    void Start()
    {
        adMobScript.hideBanner();
    }
	
	// Update is called once per frame
	void Update () {
        
        localTimer += Time.deltaTime; // Element of this script in game
        if (vai == true)
        {
            // Cleared at once so each setting of vai schedules only one MostraBanner.
            vai = false;
            Invoke ("MostraBanner", 15);
        }

        // The answer of the connectivity check is read in the first frame after it has come.
        if (verifica != null && verifica.IsCompleted)
        {
            string QueryResult = verifica.Result;
            verifica = null;

            // Either no response or a page without the expected marker counts as offline.
            if (QueryResult == string.Empty)
            {
                advertBackGround.SetActive(true);
            }
            else if (!QueryResult.Contains("schema.org/WebPage"))
            {
                advertBackGround.SetActive(true);
            }
            else { Debug.Log("Connesso a Internet"); }
        }
      
    }

    void MostraBanner ()
    {
        // Closes an open shop menu first; the shop button stays disabled until NascondiBanner.
        if (shopButtonScript.menuAperto)
        {
            shopButtonScript.posizioneTarget = shopButtonScript.posizioneDiChiusura;
            shopButtonScript.menuAperto = false;
        }
        
        adMobScript.showBanner();

        // The request runs on a worker thread so that the game goes on meanwhile; Update reads
        // its answer. An empty result means an exception or a non-2xx status.
        verifica = Task.Run(() => GetHtmlFromUri(indirizzoVerifica));

        minieraOro.position = new Vector3(-4.94614f, 20f, 0);
        minieraArancio.position = new Vector3(-0.4044851f, 20, 0);

        bottoneShop.enabled = false;

        Invoke ("NascondiBanner" , 7f);
    }

    void NascondiBanner ()
    {
            adMobScript.hideBanner();
            advertBackGround.SetActive(false);
            minieraOro.position = new Vector3(-4.94614f, 2.326631f, 0);
            minieraArancio.position = new Vector3(-0.4044851f, 3.549383f, 0);

            bottoneShop.enabled = true;
            // An answer that has not come by now no longer shows the fallback background.
            verifica = null;
            // Cancels every pending Invoke on this script, including a MostraBanner queued
            // meanwhile.
            CancelInvoke();
    }

    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                // Status 200 through 298 counts as success.
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document feel free to 
                        //adjust (probably stay under 300)
                        char[] cs = new char[80];
                        // Only the first 80 characters are read; unfilled slots stay '\0' and are
                        // still appended.
                        reader.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html += ch;
                        }
                    }
                }
            }
        }
        catch
        {
            return "";
        }
        return html;
    }

}
