/*
 * Builds the two levels in code, registering level 0 "Menu" and level 1 "Main" with Host. Each
 * level is a builder that creates objects, adds the game's components and sets their fields as a
 * saved scene would. Registra has to run before Host.Load, which looks the builder up by index.
 * Builders run while Host is constructing, so no Awake or OnEnable fires until the builder
 * returns. Objects set inactive here, such as pool templates, the crosshair and the glider, get no
 * callbacks at load.
 */
using UnityEngine;
using TouchScript.Gestures;

/// <summary>
/// The two scenes that Unity would load from its scene files, built in code: level 0 "Menu" and
/// level 1 "Main", with the project's components and the field values a scene would hold.
/// </summary>
public static class Scene
{
	/// <summary>Where AdMobCall checks connectivity: this machine, not an outside address.</summary>
	public const string indirizzoVerifica = "http://localhost:50080/verifica";

	/// <summary>
	/// The one disabled colour shared by Continue, the page arrows, the buy button and every
	/// upgrade icon.
	/// </summary>
	static readonly Color grigio = new Color(0.5f, 0.5f, 0.5f);

	public static void Registra()
	{
		Host.Register(0, "Menu", ScenaMenu);
		Host.Register(1, "Main", ScenaMain);
	}

	static void ScenaMenu()
	{
		GameObject contenitore = Nuovo("MenuContainer", 0, 0);
		// This Animator is handed to both NewGame and Continue as animatorLoad, so both buttons
		// drive the same animator.
		Animator caricamento = contenitore.AddComponent<Animator>();
		contenitore.AddComponent<MenuContainer>();
		Bottone("NewGame", 0, 1).AddComponent<NewGame>().animatorLoad = caricamento;
		Continue continua = Bottone("Continue", 0, -1).AddComponent<Continue>();
		continua.animatorLoad = caricamento;
		continua.disattivo = grigio;
		Nuovo("Musica", 0, 0).AddComponent<NoDestroyOnLoad>();
	}

	static void ScenaMain()
	{
		GameObject minieraOro = Bottone("MinieraOro", -4.94614f, 2.326631f);
		// Numero builds the floating number, and Pool turns it inactive and makes it the template
		// of a 20-object pool that AggiungiOroOnTap gets as mineObjectPooler.
		minieraOro.AddComponent<AggiungiOroOnTap>().mineObjectPooler = Pool("PoolOro", Numero("MineNumber", new Color(1, 0.85f, 0)), 20);
		GameObject minieraArancio = Bottone("MinieraArancio", -0.4044851f, 3.549383f);
		minieraArancio.AddComponent<AggiungiArancioOnTap>().mineObjectPooler = Pool("PoolArancio", Numero("MineNumberArancio", new Color(1, 0.5f, 0)), 20);
		// Testo returns the TextMesh, so the counter script goes on its gameObject, next to that
		// TextMesh.
		Testo("ContatoreOro", -6, 6).gameObject.AddComponent<ContatoreOro>();
		Testo("ContatoreArancio", -2, 6).gameObject.AddComponent<ContatoreArancio>();

		// The shop: its button, the pages and their arrows, the upgrade icons, the selection panel.
		GameObject bottoneShop = Bottone("BottoneShop", 7, 6);
		ShopButton shop = bottoneShop.AddComponent<ShopButton>();
		// Negozio starts at y -20, the same point given as posizioneDiChiusura, so the shop begins
		// in its closed place; the open place (0, -2) matches where Pagine sits.
		shop.shop = Nuovo("Negozio", 0, -20).transform;
		shop.posizioneDiChiusura = new Vector3(0, -20, 0);
		shop.posizioneDiApertura = new Vector3(0, -2, 0);
		MuoviPagine pagine = Nuovo("Pagine", 0, -2).AddComponent<MuoviPagine>();
		foreach (string freccia in new[] { "arrowLeft", "arrowRight" })
		{
			// The left arrow goes at x -7 and the right one at 7, both on row y -2, and both share
			// one MuoviPagine.
			NextBackButton b = Bottone(freccia, freccia == "arrowLeft" ? -7 : 7, -2).AddComponent<NextBackButton>();
			b.muoviPagine = pagine;
			b.disattivo = grigio;
		}
		// Placed at y -20 with the closed shop; its three labels sit at y -5 and -6.
		Attivazione attivazione = Nuovo("Attivazione", 0, -20).AddComponent<Attivazione>();
		attivazione.DescrizioneText = Etichetta("Descrizione", 0, -5);
		attivazione.costoOroText = Etichetta("CostoOro", -2, -6);
		attivazione.costoArancioText = Etichetta("CostoArancio", 2, -6);
		// Icona takes name, description, gold cost, orange cost, the upgrade it depends on (null
		// for none), the panel and x. The five icons sit at x -4, -2, 0, 2 and 4 on row y -2, and
		// only click02 depends on another, click01.
		Icona("click01", "Piccone d'oro: +5 oro a tocco", 10, 0, null, attivazione, -4);
		Icona("click02", "Piccone rinforzato: +30 oro a tocco", 1500, 200, "click01", attivazione, -2);
		Icona("miniera01", "Nuova miniera: +25 oro a tocco", 50, 20, null, attivazione, 0);
		Icona("cannonepotenza01", "Cannone potenziato: +5 danno", 100, 50, null, attivazione, 2);
		Icona("bonus01", "Deltaplano più frequente", 100, 100, null, attivazione, 4);
		BottoneBuy compra = Bottone("BottoneBuy", 5, -6).AddComponent<BottoneBuy>();
		compra.attivazioneScript = attivazione;
		compra.coloreAttivo = Color.white;
		compra.coloreDisattivo = grigio;
		// The sounds are named AudioClip objects built in code, not loaded files.
		compra.ok = new AudioClip { name = "ok" };
		compra.negato = new AudioClip { name = "negato" };

		// The 25 buildings and ships that bought upgrades reveal.
		AttivazioneOggetti edifici = Nuovo("Edifici", 0, 0).AddComponent<AttivazioneOggetti>();
		// oggettiDaAttivare is written by index, so it must already hold at least 25 elements when
		// AttivazioneOggetti is added. The buildings run from x -8 to 6.4 in steps of 0.6 and
		// start inactive.
		for (int i = 0; i < 25; i++)
		{
			edifici.oggettiDaAttivare[i] = Nuovo("Edificio" + i, -8 + i * 0.6f, 0);
			edifici.oggettiDaAttivare[i].AddComponent<SpriteRenderer>();
			edifici.oggettiDaAttivare[i].SetActive(false);
		}

		// The cannon, its crosshair and shots.
		GameObject testaCannone = Nuovo("TestaCannone", 0, -3.5f);
		GameObject cannone = Bottone("Cannone", 0, -4);
		GameObject mirino = Nuovo("mirino", 0, 4);
		mirino.AddComponent<SpriteRenderer>();
		Mirino scriptMirino = mirino.AddComponent<Mirino>();
		scriptMirino.coloreMirino = new Color(1, 0, 0);
		scriptMirino.cannoneTouch = cannone;
		scriptMirino.limiteDestra = 8;
		scriptMirino.limiteSinistra = -8;
		scriptMirino.limiteSu = 7;
		scriptMirino.limiteGiu = -2;
		// The crosshair is built inactive, so it gets no Awake at load and GameObject.Find will
		// not return it.
		mirino.SetActive(false);
		GameObject proiettile = Nuovo("Proiettile", 0, 0);
		// Pool copies keep this tag, since Instantiate copies the tag along with the components.
		proiettile.tag = "proiettile";
		proiettile.AddComponent<SpriteRenderer>();
		proiettile.AddComponent<AudioSource>();
		proiettile.AddComponent<BoxCollider2D>();
		Proitettili scriptProiettile = proiettile.AddComponent<Proitettili>();
		scriptProiettile.color01 = new Color(1, 1, 0);
		scriptProiettile.color02 = new Color(1, 0.5f, 0);
		scriptProiettile.color03 = new Color(1, 0, 0);
		AttivaCannone attivaCannone = cannone.AddComponent<AttivaCannone>();
		attivaCannone.testaCannone = testaCannone;
		attivaCannone.mirino = mirino;
		attivaCannone.spawnerProiettiliTransform = testaCannone.transform;
		// Pool deactivates proiettile here, so the template itself stays out of every frame's
		// Start, Update and overlap checks.
		attivaCannone.proiettiliPooler = Pool("PoolProiettili", proiettile, 20);

		// Ads: the banner with its connectivity check, the interstitial and the six buttons.
		GameObject advertBackGround = Nuovo("advertBackGround", 0, 0);
		advertBackGround.AddComponent<SpriteRenderer>();
		advertBackGround.SetActive(false);
		GameObject annunci = Nuovo("AdmobVNTISObject", 0, -7);
		annunci.AddComponent<AdmobVNTIS>();
		AdMobCall adMobCall = annunci.AddComponent<AdMobCall>();
		adMobCall.minieraOro = minieraOro.transform;
		adMobCall.minieraArancio = minieraArancio.transform;
		// Bottone added a BoxCollider2D to the shop button, so this lookup finds it rather than
		// null.
		adMobCall.bottoneShop = bottoneShop.GetComponent<BoxCollider2D>();
		adMobCall.shopButtonScript = shop;
		adMobCall.advertBackGround = advertBackGround;
		adMobCall.indirizzoVerifica = indirizzoVerifica;
		GameObject interstitial = Nuovo("AdmobVNTISInterstitialObject", 0, 0);
		interstitial.AddComponent<AdmobVNTIS_Interstitial>();
		interstitial.AddComponent<AdMobCallInterstitial>();
		// The six ad buttons are plain objects with no TapGesture or collider, so the host reaches
		// them with click, which calls OnMouseDown, while tap only says they take no taps. Here
		// AddComponent returns the GUIText, whose gameObject then takes clickToShowBanner, so show
		// lists this button with its guiText.
		Nuovo("ShowBanner", -6, -8).AddComponent<GUIText>().gameObject.AddComponent<clickToShowBanner>();
		Nuovo("HideBanner", -4, -8).AddComponent<clickToHideBanner>();
		Nuovo("ShowMargin", -2, -8).AddComponent<clickToShowMargin>();
		Nuovo("ShowMarginAndThenAlign", 0, -8).AddComponent<clickToShowMarginAndThenAlign>();
		Nuovo("ShowRules", 2, -8).AddComponent<clickToShowRules>();
		Nuovo("LoadInterstitial", 4, -8).AddComponent<clicktoloadinterstitial>();

		// Enemy waves, the bonus glider and the end of the level they fly to.
		GameObject nemico = Nuovo("Nemico", 12, 4);
		nemico.AddComponent<SpriteRenderer>();
		nemico.AddComponent<Animator>();
		nemico.AddComponent<AudioSource>();
		// A 2 by 2 box. Host's overlap test compares centre distance with half the summed sizes,
		// so against a 1 by 1 projectile this enemy overlaps when both |dx| and |dy| are under
		// 1.5.
		nemico.AddComponent<BoxCollider2D>().size = new Vector3(2, 2, 0);
		MovimentiNemici movimentiNemici = nemico.AddComponent<MovimentiNemici>();
		movimentiNemici.nemico01 = new Sprite { name = "nemico01" };
		movimentiNemici.nemico02 = new Sprite { name = "nemico02" };
		movimentiNemici.nemico03 = new Sprite { name = "nemico03" };
		movimentiNemici.posizionePartenza = new Vector3(12, 4, 0);
		movimentiNemici.posizioneArrivo = new Vector3(-12, 4, 0);
		movimentiNemici.posizioneOffset = 0.5f;
		movimentiNemici.velocitaNavicella = 0.3f;
		movimentiNemici.vita01 = 5;
		movimentiNemici.vita02 = 10;
		movimentiNemici.vita03 = 15;
		movimentiNemici.esplosione = new AudioClip { name = "esplosione" };
		movimentiNemici.rubato = new AudioClip { name = "rubato" };
		GameObject spawner = Nuovo("NemiciSpawner", 12, 4);
		spawner.AddComponent<AudioSource>();
		NemiciSpawner nemiciSpawner = spawner.AddComponent<NemiciSpawner>();
		// Pool deactivates the enemy template and asks for five copies; the spawner also gets
		// adMobCall.
		nemiciSpawner.nemiciPooler = Pool("PoolNemici", nemico, 5);
		nemiciSpawner.adMobScript = adMobCall;
		GameObject deltaplano = Nuovo("Deltaplano", 12, 6);
		deltaplano.AddComponent<SpriteRenderer>();
		deltaplano.AddComponent<Animator>();
		deltaplano.AddComponent<AudioSource>();
		deltaplano.AddComponent<BoxCollider2D>().size = new Vector3(2, 2, 0);
		MovimentiDeltaplano movimentiDeltaplano = deltaplano.AddComponent<MovimentiDeltaplano>();
		movimentiDeltaplano.posizionePartenza = new Vector3(12, 6, 0);
		movimentiDeltaplano.posizioneArrivo = new Vector3(-12, 6, 0);
		movimentiDeltaplano.posizioneOffset = 0.5f;
		movimentiDeltaplano.velocitaNavicella = 0.3f;
		// The glider starts inactive, and DeltaplanoSpawner is given it directly, not through a
		// pool.
		deltaplano.SetActive(false);
		Nuovo("DeltaplanoSpawner", 12, 6).AddComponent<DeltaplanoSpawner>().deltaplano = deltaplano;
		GameObject fineLivello = Nuovo("finelivello", -9, 0);
		fineLivello.tag = "finelivello";
		// A 2 by 30 box at (-9, 0). A 2 by 2 enemy overlaps it when its x is within 2 of -9 and
		// its y within 16 of 0, so enemies on y 4 heading to x -12 cross it.
		fineLivello.AddComponent<BoxCollider2D>().size = new Vector3(2, 30, 0);

		Nuovo("SaveLoad", 0, 0).AddComponent<SaveLoad>();
		Bottone("Reset", 7, -8).AddComponent<ResetButton>();
	}

	/// <summary>
	/// The GameObject constructor adds it to Host.objects, so creation order here is the order that
	/// show lists and Trigger checks.
	/// </summary>
	static GameObject Nuovo(string nome, float x, float y)
	{
		GameObject o = new GameObject(nome);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>A tappable object: tap gesture, collider, sprite and click sound.</summary>
	static GameObject Bottone(string nome, float x, float y)
	{
		GameObject o = Nuovo(nome, x, y);
		o.AddComponent<TapGesture>();
		// TapGesture.Tap hits only with an enabled Collider2D, so a button without this box could
		// not be tapped; the box keeps its 1 by 1 default size.
		o.AddComponent<BoxCollider2D>();
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<AudioSource>();
		return o;
	}

	static TextMesh Testo(string nome, float x, float y)
	{
		GameObject o = Nuovo(nome, x, y);
		o.AddComponent<Renderer>();
		return o.AddComponent<TextMesh>();
	}

	static TextMesh Etichetta(string nome, float x, float y)
	{
		TextMesh testo = Testo(nome, x, y);
		testo.gameObject.AddComponent<TextOnTop>();
		return testo;
	}

	/// <summary>The floating "+ N" that a mine shows, as the pool's prefab.</summary>
	static GameObject Numero(string nome, Color colore)
	{
		GameObject o = Testo(nome, 0, 0).gameObject;
		o.AddComponent<AudioSource>();
		// The AudioSource and MineNumber go on the TextMesh's object, with the given colour as
		// coloreNumero; the gold mine passes yellow and the orange mine orange.
		o.AddComponent<MineNumber>().coloreNumero = colore;
		return o;
	}

	/// <summary>A pool of copies of the prefab, which stays inactive in the scene.</summary>
	static ObjectPooler Pool(string nome, GameObject prefab, int quanti)
	{
		// Deactivating the template during the build means it gets no Awake or OnEnable at load
		// and stays out of each frame's Start, Update and overlap checks; the pool is only given
		// the reference and the count.
		prefab.SetActive(false);
		ObjectPooler pool = Nuovo(nome, 0, 0).AddComponent<ObjectPooler>();
		pool.pooledObject = prefab;
		pool.pooledAmount = quanti;
		return pool;
	}

	static void Icona(string nome, string descrizione, int costoOro, int costoArancio, string dipendeDa, Attivazione attivazione, float x)
	{
		// Every icon is a full button on row y -2, so it can be tapped.
		UpgradeIcon icona = Bottone(nome, x, -2).AddComponent<UpgradeIcon>();
		icona.nomeUpgrade = nome;
		icona.descrizioneUpgrade = descrizione;
		icona.costoOro = costoOro;
		icona.costoArancio = costoArancio;
		// haDipendenza follows dipendeDa: click02 gets true with "click01", the others false with
		// null.
		icona.haDipendenza = dipendeDa != null;
		icona.dipendeDa = dipendeDa;
		icona.attivazione = attivazione.transform;
		icona.attivazioneScript = attivazione;
		icona.coloreAttivazione = new Color(0, 1, 0);
		icona.coloreDisattivo = grigio;
	}
}
