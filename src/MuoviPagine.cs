/*
 * Eases this object toward the page chosen by numeroPagina, each page sitting 25.1 units further
 * left.
 */
using UnityEngine;

public class MuoviPagine : MonoBehaviour
{
	public int numeroPagina;
	public int maxPagina = 3;

	private void Start ()
	{
	
	}

	private void Update ()
	{
		transform.position = Vector3.Lerp(transform.position, new Vector3(-(numeroPagina * 25.1f), transform.position.y, 0),0.2f);
	}
}
