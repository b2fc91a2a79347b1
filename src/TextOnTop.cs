/*
 * Puts this object's renderer on the TextOnGUI sorting layer at startup.
 */
using UnityEngine;

public class TextOnTop : MonoBehaviour {

	void Awake()
	{
		renderer.sortingLayerName = "TextOnGUI";
	}

}
