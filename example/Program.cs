/*
 * Drives the scenes built by Scene from standard input: registers both levels, loads level 0, then
 * turns each line into a tap, click, move, wait or listing until input ends. Commands reach the
 * scene only through Host and GameObject.Find, and only a wait makes the game run frames between
 * commands.
 */
using System;
using System.Globalization;
using TouchScript.Gestures;
using UnityEngine;

// The host's part: loads level 0 and reads one command a line until the end of input.
Scene.Registra();
Host.Load(0);
string riga;
while ((riga = Console.ReadLine()) != null)
{
	// RemoveEmptyEntries lets extra spaces pass, so "tap  NewGame" still gives two words; a blank
	// line gives none and is skipped.
	string[] parole = riga.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (parole.Length == 0)
		continue;
	// A failing command, such as a number float.Parse rejects or an exception thrown inside a
	// script, prints one line and the loop goes on.
	try
	{
		Esegui(parole);
	}
	catch (Exception e)
	{
		Console.WriteLine("error: " + e.Message);
	}
}

static void Esegui(string[] parole)
{
	string comando = parole[0];
	if (comando == "show" && parole.Length == 1)
	{
		Mostra();
		return;
	}
	if (comando == "wait" && parole.Length == 2)
	{
		// Host.Run rounds seconds times 60 to whole frames: "wait 1" runs 60 frames, "wait 0.005"
		// runs none.
		Host.Run(float.Parse(parole[1], CultureInfo.InvariantCulture));
		return;
	}
	// && binds tighter than ||, so this holds for tap or click with one name, or for move with a
	// name and two coordinates.
	bool conNome = (comando == "tap" || comando == "click") && parole.Length == 2 || comando == "move" && parole.Length == 4;
	if (!conNome)
	{
		Console.WriteLine("commands: tap NAME, click NAME, move NAME X Y, wait SECONDS, show");
		return;
	}
	// Find skips inactive objects, so anything built inactive, such as the crosshair, cannot be
	// named until it is activated.
	GameObject o = GameObject.Find(parole[1]);
	if (o == null)
		Console.WriteLine("no active object named " + parole[1]);
	else if (comando == "click")
		Host.Click(o);
	else if (comando == "move")
		o.transform.position = new Vector3(float.Parse(parole[2], CultureInfo.InvariantCulture), float.Parse(parole[3], CultureInfo.InvariantCulture), 0);
	else if (o.GetComponent<TapGesture>() == null)
		Console.WriteLine(parole[1] + " takes no taps");
	else if (!o.GetComponent<TapGesture>().Tap())
		Console.WriteLine(parole[1] + " is not hit: its collider is off");
}

// One line per active object: name, position, text, colour, animation, banner.
static void Mostra()
{
	Console.WriteLine("level " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
	foreach (GameObject o in Host.objects)
	{
		if (!o.activeInHierarchy)
			continue;
		string descrizione = o.name + " " + o.transform.position;
		TextMesh testo = o.GetComponent<TextMesh>();
		if (testo != null)
			descrizione += " text=\"" + testo.text + "\"";
		GUIText guiText = o.GetComponent<GUIText>();
		if (guiText != null)
			descrizione += " guiText=\"" + guiText.text + "\"";
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		if (sprite != null)
			descrizione += " colour=" + sprite.color;
		Animator animator = o.GetComponent<Animator>();
		// The stub Animator's text joins the last state played and the bools set true, so one
		// never played and with no bool set adds nothing.
		if (animator != null && animator.ToString() != "")
			descrizione += " anim=" + animator;
		AdmobVNTIS banner = o.GetComponent<AdmobVNTIS>();
		if (banner != null)
			descrizione += banner.bannerShown ? " banner=shown" : " banner=hidden";
		Console.WriteLine(descrizione);
	}
}
