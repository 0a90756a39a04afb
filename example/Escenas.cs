// The host's part, played here as the engine would: the levels in build order, the scenes and
// prefabs that the scripts look up, and touches and trigger contacts fed to them. Art and sounds
// are blank placeholders; a prefab is a switched-off object.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;

public static class Escenas {

	/// <summary>
	/// Sets the level names in build order and the builder that Motor is given to run for a level
	/// name: "intro" builds the title scene, and every other name builds a level piece.
	/// </summary>
	public static void Instalar() {
		Motor.niveles = new[] { "intro", "inicial", "0", "1", "2", "3", "6", "7" };
		Motor.construir = nombre => {
			if (nombre == "intro") Intro(); else Pieza(nombre);
		};
	}

	/// <summary>
	/// Runs the engine one frame per count, so zero or a negative count runs nothing.
	/// </summary>
	public static void Frames(int n) {
		for (int i = 0; i < n; i++) Motor.Frame();
	}

	// A swipe as the screen reports it: Began, Moved by (dx, dy), then the finger lifts.
	public static void Deslizar(float dx, float dy) {
		Tocar(TouchPhase.Began, 540, 960);
		Tocar(TouchPhase.Moved, 540 + dx, 960 + dy);
		// Empty touches mean the finger has lifted, but no frame runs here, so scripts only see
		// the lift on the next frame.
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Holds exactly one touch and runs one frame, so scripts that read Input.touches during that
	/// frame see this phase and position.
	/// </summary>
	static void Tocar(TouchPhase fase, float x, float y) {
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = fase } };
		Motor.Frame();
	}

	// The character's arrival at a trigger, as the physics engine reports it.
	public static void Llegar<T>() where T : Component {
		// Needs an object with T and a ControlZwipper that carries a Collider2D, and it passes
		// that collider as the contact.
		Object.FindObjectOfType<T>().gameObject.SendMessage("OnTriggerEnter2D", Object.FindObjectOfType<ControlZwipper>().GetComponent<Collider2D>());
	}

	static T Nuevo<T>(string nombre) where T : Component, new() {
		return new GameObject(nombre).AddComponent<T>();
	}

	/// <summary>
	/// An inactive object is a template that scripts clone rather than a live object that runs.
	/// </summary>
	static GameObject Prefab(string nombre) {
		var g = new GameObject(nombre);
		g.SetActive(false);
		return g;
	}

	static void Intro() {
		// Alpha zero makes Fore fully transparent from the start.
		Nuevo<Image>("Fore").color = new Color(0, 0, 0, 0);
		foreach (var n in new[] { "SwipeUp", "Credits", "Credits2", "NoAds" }) Nuevo<Image>(n);
		foreach (var n in new[] { "Leader", "AdsButton", "Achieve" }) Nuevo<Image>(n).gameObject.AddComponent<Button>();
		Nuevo<Renderer>("Camino");
		Musica();
		Nuevo<Ad_Control>("Ad_Control");
		Nuevo<Achievements>("Achievements");
		Nuevo<Store>("Store");
		Nuevo<ButtonAchievements>("Botones");

		// Switched on once its serialized fields are set, as the engine loads it.
		var intro = Prefab("Intro");
		intro.AddComponent<Animator>();
		var control = intro.AddComponent<ControlIntro>();
		// ControlIntro's two event fields are non-public instance fields, so they can only be
		// reached through reflection with these flags.
		var campos = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(ControlIntro).GetField("core_events", campos).SetValue(control, Prefab("CoreEvents").AddComponent<CoreEvents>().gameObject);
		typeof(ControlIntro).GetField("store_events", campos).SetValue(control, Prefab("StoreEvents").AddComponent<StoreEvents>().gameObject);
		intro.SetActive(true);

		var flecha = Nuevo<Flotante>("Flecha");
		flecha.limite = 1;
		Personaje(new GameObject("Zwipper"), false);
		Camara();
	}

	static void Pieza(string nombre) {
		Nuevo<Achievements>("Achievements");
		Musica();
		Nuevo<Renderer>("Camino");
		Nuevo<Text>("Puntaje");
		var tutorial = Nuevo<Text>("Tutorial");
		tutorial.enabled = false;
		tutorial.gameObject.tag = "Tutorial";

		var punto = Nuevo<PuntoDecision>("PuntoDecision");
		// The "inicial" piece offers all four directions, while every other piece offers only up
		// and down.
		punto.decisiones = nombre == "inicial"
			? new[] { ControlZwipper.Estado.derecha, ControlZwipper.Estado.izquierda, ControlZwipper.Estado.arriba, ControlZwipper.Estado.abajo }
			: new[] { ControlZwipper.Estado.arriba, ControlZwipper.Estado.abajo };
		var proximo = Nuevo<ProximoNivel>("ProximoNivel");
		// Position and rotation are parallel arrays of four: index 1 pairs (4, 0, 0) with a
		// rotation of 180 about z.
		proximo.prox_posicion = new[] { new Vector3(-4, 0, 0), new Vector3(4, 0, 0), new Vector3(0, -4, 0), new Vector3(0, 4, 0) };
		proximo.prox_rotacion = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 180), new Vector3(0, 0, 90), new Vector3(0, 0, 270) };

		var nivel = Camara().gameObject.AddComponent<ControlNivel>();
		// ControlNivel keeps the character as an inactive template, and Personaje then gives that
		// template its components with empezar set to true.
		nivel.personaje_original = Prefab("Zwipper");
		Personaje(nivel.personaje_original, true);
		nivel.trail_original = Prefab("Trail");
		nivel.trail_original.AddComponent<TrailRenderer>();
		nivel.trail_original.AddComponent<TouchTrail>();
		nivel.ads_original = Prefab("Ad_Control");
		nivel.ads_original.AddComponent<Ad_Control>();
	}

	static void Musica() {
		var caja = Nuevo<CajaMusical>("CajaMusical");
		caja.clip_musica = new AudioClip { name = "musica" };
		caja.clips = new AudioClip[5];
		// The clips are filled as clip0 through clip4, one for each of the five slots.
		for (int i = 0; i < 5; i++) caja.clips[i] = new AudioClip { name = "clip" + i };
	}

	static void Personaje(GameObject g, bool empezar) {
		var personaje = g.AddComponent<ControlZwipper>();
		g.AddComponent<Collider2D>();
		personaje.empezar = empezar;
		personaje.minSwipeDistX = 50;
		personaje.minSwipeDistY = 50;
		personaje.efecto = Prefab("Efecto");
	}

	/// <summary>
	/// The MainCamera tag marks this camera as the main one, and Pieza attaches ControlNivel to it.
	/// </summary>
	static Camera Camara() {
		var camara = Nuevo<Camera>("Main Camera");
		camara.gameObject.tag = "MainCamera";
		return camara;
	}
}
