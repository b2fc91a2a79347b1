/*
 * Crosshair sprite that fades in or out as the cannon is tapped. Each tap on cannoneTouch flips
 * cambioColore. Update eases the colour toward coloreMirino or toward clear, and keeps the
 * position inside the four limits.
 */
using UnityEngine;
using TouchScript.Gestures;
using TouchScript.Hit;

public class Mirino : MonoBehaviour {

    SpriteRenderer spriteRenderer;

    public Color coloreMirino;

    bool cambioColore = true;

    public GameObject cannoneTouch;

    public float limiteDestra;
    public float limiteSinistra;

    public float limiteSu;
    public float limiteGiu;

    void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();

        // Subscribed in Awake and never removed, so once Awake has run, taps keep flipping the
        // flag even while this object is inactive.
        cannoneTouch.GetComponent<TapGesture>().Tapped += tappedHandler;
    }

    void Update()
    {
        if (cambioColore == true)
        {
            // A Lerp factor of deltaTime times 5 closes about a twelfth of the gap per frame at 60
            // fps, so the fade slows as it nears its target.
            spriteRenderer.color = Color.Lerp(spriteRenderer.color, coloreMirino, Time.deltaTime * 5);
        }
        else
        {
            spriteRenderer.color = Color.Lerp(spriteRenderer.color, Color.clear, Time.deltaTime * 5);

        }

        // Each axis is clamped on its own, and z is set to 0 whenever a clamp applies.
        if (transform.position.x > limiteDestra)
        { transform.position = new Vector3(limiteDestra, transform.position.y, 0);}
        if (transform.position.x < limiteSinistra)
        { transform.position = new Vector3(limiteSinistra, transform.position.y, 0); }
        if (transform.position.y > limiteSu)
        { transform.position = new Vector3(transform.position.x, limiteSu, 0); }
        if (transform.position.y < limiteGiu)
        { transform.position = new Vector3(transform.position.x, limiteGiu, 0); }

    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Cleared on disable, so the next enable fades up from transparent.
        spriteRenderer.color = Color.clear;

    }

	void tappedHandler (object sender, System.EventArgs e) {

        if (cambioColore == true)
        {
            cambioColore = false;
        }
        else
        {
            cambioColore = true;
        }

}
}
