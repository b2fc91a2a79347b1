/*
 * Runs a reusable enemy that moves like the other shootable object but picks one of three types on
 * each activation, setting its sprite and starting life. Projectile hits subtract
 * UpgradeData.forzaCannone. At zero life, Update plays the explosion clip once and deactivates the
 * enemy after 0.5 s. An enemy that reaches finelivello still alive takes gold and arancio from
 * UpgradeData, scaled by its type, and plays the theft clip.
 */
using UnityEngine;

public class MovimentiNemici : MonoBehaviour {

	public Sprite nemico01;
	public Sprite nemico02;
	public Sprite nemico03;
	public Vector3 posizionePartenza;
	public Vector3 posizioneArrivo;
	private Vector3 posizioneArrivoConOffset;
	public float posizioneOffset;
	public float velocitaNavicella;
	public float vita01;
	public float vita02;
	public float vita03;
	private float vita;
	private int tipoNemico;
	private SpriteRenderer questoRenderer;
	private Animator animator;

	public AudioClip esplosione;
	public AudioClip rubato;
	private AudioSource suono;

	private bool onlyOnce;

	void Awake()
	{
		questoRenderer = GetComponent<SpriteRenderer>();
		animator = GetComponent<Animator>();
		suono = GetComponent<AudioSource>();
	}

	void Update()
	{
		transform.position = Vector3.Lerp (transform.position , posizioneArrivoConOffset , Time.deltaTime * velocitaNavicella);

		//Animazione morte
		if(vita <= 0 && !onlyOnce )
		{
			animator.SetBool("morto",true);
			suono.clip = esplosione;
			suono.Play();
			Invoke("Destroy",0.5f);
			onlyOnce = true;
		}
	}


	void OnEnable()
	{
		onlyOnce= false;
		// Unity's integer Random.Range excludes the maximum, so this yields 1, 2 or 3. The same
		// number multiplies the theft amount below.
		tipoNemico = Random.Range(1,4);
		//Scelta aspetto del nemico e i suoi HP
		if(tipoNemico == 1)
		{
			questoRenderer.sprite = nemico01;
			vita = vita01;
		}
		else if(tipoNemico == 2)
		{
			questoRenderer.sprite = nemico02;
			vita = vita02;
		}
		else
		{
			questoRenderer.sprite = nemico03;
			vita = vita03;
		}

		animator.SetBool("morto",false);
		// The start and end points are jittered by up to posizioneOffset on x and y, with z forced
		// to 0.
		transform.position = new Vector3(Random.Range(posizionePartenza.x - posizioneOffset , posizionePartenza.x + posizioneOffset) , Random.Range(posizionePartenza.y - posizioneOffset , posizionePartenza.y + posizioneOffset) , 0);
		posizioneArrivoConOffset= new Vector3(Random.Range(posizioneArrivo.x - posizioneOffset , posizioneArrivo.x + posizioneOffset) , Random.Range(posizioneArrivo.y - posizioneOffset , posizioneArrivo.y + posizioneOffset) , 0);
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		//colpito dal proiettile
		if(other.tag == "proiettile")
		{
			animator.SetTrigger("colpito");
			vita -= UpgradeData.forzaCannone;
		}

		if(other.tag == "finelivello" )
		{
			if( vita > 0)
			{
				// The subtraction is clamped at zero so the unsigned total cannot wrap. Type 2
				// with rubatoNemici 10 and oroPerClick 1 takes 20, so 15 gold becomes 0.
				UpgradeData.oro =  (UpgradeData.oro > (ulong)(tipoNemico * UpgradeData.rubatoNemici * UpgradeData.oroPerClick ) ? UpgradeData.oro - (ulong)(tipoNemico * UpgradeData.rubatoNemici * UpgradeData.oroPerClick ) : 0);
				UpgradeData.arancio =  (UpgradeData.arancio > (ulong)(tipoNemico * UpgradeData.rubatoNemici * UpgradeData.arancioPerClick ) ? UpgradeData.arancio - (ulong)(tipoNemico * UpgradeData.rubatoNemici * UpgradeData.arancioPerClick ) : 0);

				suono.clip = rubato;
				suono.Play();
			}

			// This runs whether or not the enemy survived, so a dead enemy touching finelivello is
			// also deactivated after 0.5 s.
			Invoke("Destroy",0.5f);
		}

	}


	void Destroy()
	{
		// Deactivating rather than destroying keeps the instance, and OnEnable re-rolls its type,
		// life and positions.
		gameObject.SetActive(false);
	}

}
