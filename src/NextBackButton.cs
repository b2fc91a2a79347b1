/*
 * Page arrows for MuoviPagine, told apart by GameObject name. A tap moves numeroPagina within
 * 0..maxPagina and plays a sound. Each frame, an arrow that cannot move further is tinted
 * disattivo.
 */
using UnityEngine;
using TouchScript.Gestures;

public class NextBackButton : MonoBehaviour
{
	public MuoviPagine muoviPagine;
	public Color disattivo;

	private SpriteRenderer questoRenderer;

	private void Awake ()
	{
		questoRenderer = GetComponent<SpriteRenderer>();
	}
	private void Update ()
	{
		if(gameObject.name == "arrowLeft")
		{
			if(muoviPagine.numeroPagina == 0)
			{
				questoRenderer.color = disattivo;
			}
			else
			{
				questoRenderer.color = Color.white;
			}
		}

		if(gameObject.name == "arrowRight")
		{
			if(muoviPagine.numeroPagina == muoviPagine.maxPagina)
			{
				questoRenderer.color = disattivo;
			}
			else
			{
				questoRenderer.color = Color.white;
			}
		}

	}

	//registro i gesture tap a eventi
	void OnEnable()
	{
		// The handler is removed in OnDisable, so re-enabling never subscribes it twice.
		GetComponent<TapGesture>().Tapped += tappedHandler;
	}
	
	void OnDisable()
	{
		GetComponent<TapGesture>().Tapped -= tappedHandler;
	}
	
	private void tappedHandler(object sender, System.EventArgs e)
	{
		if(gameObject.name == "arrowLeft")
		{
			if(muoviPagine.numeroPagina > 0)
			{		
				muoviPagine.numeroPagina--;
				audio.Play();
			}
		}
		else
		{
			// Any object not named arrowLeft acts as the right arrow here, while Update tints only
			// arrowRight.
			if(muoviPagine.numeroPagina < muoviPagine.maxPagina)
			{		
				muoviPagine.numeroPagina++;	
				audio.Play();
			}
		}
	}
}
