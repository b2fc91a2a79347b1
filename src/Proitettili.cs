/*
 * Flies a projectile in a straight line toward where the object named mirino stood at activation,
 * turning to face it and shrinking near the end. It deactivates after vitaProiettile seconds. Its
 * tint is one of three colours picked on each activation.
 */
using UnityEngine;

public class Proitettili : MonoBehaviour {

	public GameObject mirino;
	private Transform mirinoTransform;
	public float velocitaProiettile = 10;
	public float vitaProiettile = 3;
	public float velocitaSfumaturaProiettile = 5;
	private Vector3 target;
	private Vector3 v_diff;
	private float atan2;

	private SpriteRenderer spriteRenderer;

	public Color color01;
	public Color color02;
	public Color color03;

	private AudioSource suono;

	void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
		suono = GetComponent<AudioSource>();
	}
	
	// Use this for initialization
	void Start () {

		mirino = GameObject.Find("mirino");
		mirinoTransform = mirino.GetComponent<Transform>();
		// On the first activation, OnEnable runs before Start while mirinoTransform is still null,
		// so the target is set here instead.
		target = new Vector3(mirinoTransform.position.x , mirinoTransform.position.y , 0);

	}
	
	// Update is called once per frame
	void Update () {
	
		// MoveTowards moves at constant speed without overshooting. At 10 units per second and
		// 0.02 s per frame, that is 0.2 units per frame.
		transform.position = Vector3.MoveTowards(transform.position , target , Time.deltaTime * velocitaProiettile);

		//rotazione e distanza
		v_diff = (target - transform.position);
		atan2 = Mathf.Atan2(v_diff.y , v_diff.x );
		// Atan2 of the remaining offset, converted to degrees, points the sprite's x axis at the
		// target.
		transform.rotation = Quaternion.Euler(0f , 0f , atan2 * Mathf.Rad2Deg);

		float distance = Vector3.Distance(transform.position , target);
		if(distance <1f)
		{
			// Inside 1 unit, the scale eases toward half itself each frame. Starting at 10 with a
			// 0.02 s frame and speed 5, t is 0.1, giving 9.5.
			float scale = Mathf.Lerp(transform.localScale.x,transform.localScale.x * 0.5f, Time.deltaTime * velocitaSfumaturaProiettile);
			transform.localScale = new Vector3(scale , scale , 1);
		}


	}

	void OnEnable()
	{

		suono.Play();

		if(mirinoTransform != null)
			target = new Vector3(mirinoTransform.position.x , mirinoTransform.position.y , 0);

		//Scelta aspetto proiettile
		if(spriteRenderer != null)
		{
			int random = Random.Range(1,4);
			if(random == 1)
				spriteRenderer.color = color01;
			if(random == 2)
				spriteRenderer.color = color02;
			if(random == 3)
				spriteRenderer.color = color03;
		}

		//Proiettile si autodistrugge dopo N secondi
		Invoke ("Destroy" , vitaProiettile);
	}

	void Destroy()
	{
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		//resetta il proiettile all'uscita dalla schermata 
		transform.localScale = new Vector3(10,10,1);
		// The localScale reset above undoes the shrinking done in Update. CancelInvoke drops a
		// pending Destroy so an early deactivation leaves no timer to disable the projectile
		// during its next use.
		CancelInvoke ();


	}
}
