/*
 * Shows a rising, fading "+ amount" label that plays its sound when enabled and deactivates itself
 * after 1.5 seconds so it can be re-enabled. The amount is the per-click or auto-click value from
 * UpgradeData, chosen by the autoClick flag and the object's name.
 */
using UnityEngine;

public class MineNumber : MonoBehaviour {
	private TextMesh tMesh;
	public Color coloreNumero;
	private AudioSource suono;
	public bool autoClick;

	// Velocità in cui si muove il numero.
	public float velocitaNumero = 3.0f;
	public float velocitaSfumaturaNumero = 1.5f;
	
	void Awake(){
		renderer.sortingLayerName = "OverTop";
		tMesh = GetComponent<TextMesh>();
		suono = GetComponent<AudioSource>();
	}
	
	void Update(){
		transform.Translate(Vector3.up * Time.deltaTime * velocitaNumero);
		// Each frame moves the colour a deltaTime fraction toward clear, so it fades gradually
		// without a fixed end time.
		tMesh.color = Color.Lerp(tMesh.color, Color.clear, Time.deltaTime);
	}
	void OnEnable(){
		suono.Play();
		if (!autoClick){
			// Only an object with this exact name shows the oro values; any other name shows the
			// arancio values.
			if (gameObject.name == "MineNumber(Clone)"){
				tMesh.text = "+ " + NumeroFormattato.FormattaNumero(UpgradeData.oroPerClick.ToString());
				tMesh.color = coloreNumero;
			}else{
				tMesh.text = "+ " + NumeroFormattato.FormattaNumero(UpgradeData.arancioPerClick.ToString());
				tMesh.color = coloreNumero;
			}
		}else{
			if (gameObject.name == "MineNumber(Clone)"){
				tMesh.text = "+ " + NumeroFormattato.FormattaNumero(UpgradeData.oroAutoClick.ToString());
				tMesh.color = coloreNumero;
			}else{
				tMesh.text = "+ " + NumeroFormattato.FormattaNumero(UpgradeData.arancioAutoClick.ToString());
				tMesh.color = coloreNumero;
			}
			// Resetting the flag makes the next enable show the per-click value unless autoClick
			// is set again first.
			autoClick = false;
		}
		Invoke("Destroy",1.5f);
	}
	
	void Destroy(){
		gameObject.SetActive(false);
	}
	void OnDisable(){
		// Cancelling the pending Destroy call stops an early disable from leaving a timer that
		// would hide the next reuse too soon.
		CancelInvoke();
	}
}
