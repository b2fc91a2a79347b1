/*
 * Moves a shootable object from a randomized start point toward a randomized end point and takes
 * damage from projectile triggers. Once its life reaches zero it plays a death animation and sound
 * and then deactivates. OnEnable rolls fresh positions and restores life from UpgradeData, so a
 * deactivated instance starts clean when it is enabled again.
 */
using UnityEngine;

public class MovimentiDeltaplano : MonoBehaviour {

	public Vector3 posizionePartenza;
	public Vector3 posizioneArrivo;
	private Vector3 posizioneArrivoConOffset;
	public float posizioneOffset;
	public float velocitaNavicella;
	private float vita = 100;
	private Animator animator;
	private AudioSource suono;

	private bool onlyOnce;


	void Awake()
	{
		animator = GetComponent<Animator>();
		suono = GetComponent<AudioSource>();
	}

	void Update()
	{
		// Lerp by deltaTime times speed covers a fixed fraction of the remaining gap each frame,
		// so motion slows near the end. At speed 2 and 0.02 s per frame it moves 4% of what is
		// left.
		transform.position = Vector3.Lerp (transform.position , posizioneArrivoConOffset , Time.deltaTime * velocitaNavicella);

		//Animazione morte
		if(vita <= 0 & !onlyOnce )
		{
			animator.SetBool("morto",true);
			suono.Play();
			Invoke("Destroy",0.5f);
			// Without this flag, Update would replay the sound and reschedule Destroy on every
			// frame of the 0.5 s delay.
			onlyOnce = true;
		}
	}


	void OnEnable()
	{
		vita = UpgradeData.vitaDeltaplano;
		onlyOnce = false;
		// Awake has already cached the animator, so it can be reset here before reuse.
		animator.SetBool("morto",false);
		transform.position = new Vector3(Random.Range(posizionePartenza.x - posizioneOffset , posizionePartenza.x + posizioneOffset) , Random.Range(posizionePartenza.y - posizioneOffset , posizionePartenza.y + posizioneOffset) , 0);
		posizioneArrivoConOffset= new Vector3(Random.Range(posizioneArrivo.x - posizioneOffset , posizioneArrivo.x + posizioneOffset) , Random.Range(posizioneArrivo.y - posizioneOffset , posizioneArrivo.y + posizioneOffset) , 0);
	}


	void OnDisable()
	{
		// Gold and arancio are paid only when the object went down with no life left. Reaching
		// finelivello alive pays nothing.
		if(vita <= 0)
		{
			//Aggiornamento valuta
			UpgradeData.oro += (ulong) Random.Range(UpgradeData.oroPerClick*10 , UpgradeData.oroPerClick*100);
			UpgradeData.arancio += (ulong) Random.Range(UpgradeData.arancioPerClick*10 , UpgradeData.arancioPerClick*100);
		}
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		//colpito dal proiettile
		if(other.tag == "proiettile")
		{
			animator.SetTrigger("colpito");
			Debug.Log("Colpito");
			vita -= UpgradeData.forzaCannone;
		}

		if(other.tag == "finelivello")
		{
			gameObject.SetActive(false);
		}

	}


	void Destroy()
	{
		gameObject.SetActive(false);
	}

}
