/*
 * Keeps the GameObject carrying this component alive across scene loads.
 */
using UnityEngine;

public class NoDestroyOnLoad : MonoBehaviour
{
	private void Awake() 
	{
		DontDestroyOnLoad(this.gameObject);
	}
	
	private void Update () 
	{

	}
}
