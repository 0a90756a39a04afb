// The start: the engine's part, from the build's first scene, played as a player would.
using UnityEngine;
using UnityEngine.UI;

Escenas.Instalar();
// LoadLevel only marks the level pending; Motor.Frame builds it at a frame's end, and the new
// scripts start in the frame after.
Application.LoadLevel(0);
Escenas.Frames(2);
Mostrar();

Paso("the intro animation's event FadeUp");
GameObject.FindObjectOfType<ControlIntro>().gameObject.SendMessage("FadeUp");
// Fifteen frames exceed the 13 after which the intro tests find alpha at 1 and puede_comenzar set.
Escenas.Frames(15);
foreach (var boton in new[] { "Achieve", "Leader", "AdsButton" }) {
	Paso("press " + boton);
	GameObject.Find(boton).GetComponent<Button>().onClick.Invoke();
}

Paso("swipe up on the path");
Escenas.Deslizar(0, 300);
Escenas.Frames(60);
Mostrar();

Paso("swipe up, then the decision point");
Escenas.Deslizar(0, 300);
Escenas.Llegar<PuntoDecision>();
Escenas.Frames(1);
Mostrar();

Paso("the end of the piece");
Escenas.Llegar<ProximoNivel>();
Escenas.Frames(2);
Mostrar();

Paso("swipe right, not allowed here, then the decision point");
Escenas.Deslizar(300, 0);
Escenas.Llegar<PuntoDecision>();
Escenas.Frames(2);
Mostrar();

Paso("Escape");
// The key counts for one frame only, since Input.FinDeFrame clears it at the end of each frame.
Input.tecla = KeyCode.Escape;
Escenas.Frames(2);
Mostrar();

void Paso(string paso) => System.Console.WriteLine("> " + paso);

void Mostrar() {
	var puntaje = GameObject.Find("Puntaje");
	var personaje = GameObject.FindObjectOfType<ControlZwipper>();
	System.Console.WriteLine("[scene " + Application.loadedLevelName + "] score " + (puntaje ? puntaje.GetComponent<Text>().text : "-")
		+ ", best " + PlayerPrefs.GetInt("mayor") + ", heading " + personaje.transform.right + ", direccion " + ControlZwipper.direccion);
}
