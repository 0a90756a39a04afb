/*
 * Xunit checks of play in inicial and the numbered pieces, driven through Escenas swipes, Llegar
 * and frame counts. Each test starts a fresh run with Juego.Arrancar and reads results from the
 * static fields of ControlNivel and ControlZwipper, the PlayerPrefs file, the printed lines and
 * the angle Juego.Angulo takes from transform.right, with 0 for right and 90 for up.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Estado = ControlZwipper.Estado;

public class PistaTests {

	[Fact]
	public void ToucherLeeElEjeMasLargoSobreSuMinimo() {
		Juego.Arrancar("inicial");
		var personaje = GameObject.FindObjectOfType<ControlZwipper>();
		// (300, 100) reads as right because the longer axis wins; (40, 20) and (20, 40) leave the
		// earlier izquierda in place, so swipes that short change nothing.
		foreach (var (dx, dy, estado) in new[] {
			(0f, 300f, Estado.arriba), (10f, -300f, Estado.abajo), (300f, 100f, Estado.derecha),
			(-300f, 0f, Estado.izquierda), (40f, 20f, Estado.izquierda), (20f, 40f, Estado.izquierda) }) {
			Escenas.Deslizar(dx, dy);
			Assert.Equal(estado, personaje.estado_actual);
		}
		// Only the first touch counts.
		foreach (var (fase, y) in new[] { (TouchPhase.Began, 960f), (TouchPhase.Moved, 1260f) }) {
			// The second touch moves 300 pixels up while the first stays put; had it been read, it
			// would have given arriba.
			Input.touches = new[] { new Touch { position = new Vector2(540, 960), phase = fase }, new Touch { position = new Vector2(540, y), phase = fase } };
			Escenas.Frames(1);
		}
		Assert.Equal(Estado.izquierda, personaje.estado_actual);
	}

	[Fact]
	public void ElPersonajeCorreYDejaEfectos() {
		Juego.Arrancar("2");
		ControlZwipper.velocidad = 10;
		var personaje = GameObject.FindObjectOfType<ControlZwipper>().transform;
		personaje.rotation = Quaternion.Euler(0, 0, 90);
		var antes = personaje.position;
		int efectos = Motor.objetos.Count(g => g.name == "Efecto");
		Escenas.Frames(40);
		// 40 frames of 0.02 s are 0.8 s; at velocidad 10 along transform.right, which the
		// 90-degree turn points up, that is 8 units in y.
		Assert.Equal(8f, (personaje.position - antes).y, 3);
		Assert.InRange(Motor.objetos.Count(g => g.name == "Efecto") - efectos, 9, 11);
		var efecto = Motor.objetos.Last(g => g.name == "Efecto").transform.position;
		Assert.InRange(efecto.x - personaje.position.x, -0.15f, 0.15f);
		Assert.True(efecto.y <= personaje.position.y - 1);
		// At 60 frames a second it still runs velocidad units a second.
		Time.deltaTime = 1f / 60;
		antes = personaje.position;
		Escenas.Frames(60);
		Assert.Equal(10f, (personaje.position - antes).y, 3);
	}

	[Fact]
	public void ElPuntoDeDecisionGiraOReinicia() {
		Juego.Arrancar("2");
		var personaje = GameObject.FindObjectOfType<ControlZwipper>();
		Escenas.Deslizar(0, 300);
		Escenas.Llegar<PuntoDecision>();
		Assert.Equal(90, Juego.Angulo(personaje.transform), 3);
		Assert.Equal(1, ControlNivel.puntaje);
		Assert.Equal("Sound: clip2", Juego.Ultima);
		Escenas.Deslizar(300, 0);
		Escenas.Llegar<PuntoDecision>();
		Assert.Contains("Sound: clip3\nPlay Games: achievement YOUR_ACHIEVEMENT_2_ID 100", Juego.Impreso);
		// The restart is a level load, so it takes effect only at the end of this frame.
		Escenas.Frames(1);
		Assert.Equal("inicial", Application.loadedLevelName);
		Assert.Equal(0, ControlNivel.puntaje);
	}

	[Fact]
	public void ElTutorialTerminaConLasCuatroDirecciones() {
		Juego.Arrancar("inicial");
		Assert.True(GameObject.FindGameObjectWithTag("Tutorial").GetComponent<Text>().enabled);
		var personaje = GameObject.FindObjectOfType<ControlZwipper>().transform;
		// Each swipe sets the angle reached at the point: right 0, up 90, left 180, down 270.
		foreach (var (dx, dy, grados) in new[] { (300f, 0f, 0), (0f, 300f, 90), (-300f, 0f, 180), (0f, -300f, 270) }) {
			Assert.True(ControlZwipper.tuto_on);
			Escenas.Deslizar(dx, dy);
			Escenas.Llegar<PuntoDecision>();
			Assert.Equal(grados, Juego.Angulo(personaje), 3);
		}
		Juego.Cargar("2");
		Assert.False(ControlZwipper.tuto_on);
		Assert.False(GameObject.FindGameObjectWithTag("Tutorial").GetComponent<Text>().enabled);
		Assert.Equal(1, Juego.Veces("YOUR_ACHIEVEMENT_4_ID"));
	}

	[Fact]
	public void ControlNivelPreparaLaPieza() {
		// The first piece makes its Ad_Control and shows the banner at once. A trail and a character
		// already there are not made again.
		Juego.Nuevo();
		Application.LoadLevel("inicial");
		// One frame builds the scene and wakes its scripts; their Start comes in the next frame,
		// after the trail and character copies made here.
		Escenas.Frames(1);
		var nivel = Camera.main.GetComponent<ControlNivel>();
		GameObject.Instantiate(nivel.trail_original);
		GameObject.Instantiate(nivel.personaje_original);
		Escenas.Frames(1);
		Assert.Equal(1, Juego.Cuantos<TouchTrail>());
		Assert.Equal(1, Juego.Cuantos<ControlZwipper>());
		Assert.Equal(5, Camera.main.orthographicSize);
		Assert.Equal(0, Juego.Angulo(Camera.main.transform), 3);
		Assert.Equal(1, Juego.Veces("Banner: shown"));
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_3_ID", Juego.Impreso);
		PlayerPrefs.SetInt("mayor", 3);
		ControlNivel.no_ads = true;
		ControlNivel.nueva_pos = new Vector3(1, 2, 0);
		ControlNivel.nueva_rot = new Vector3(0, 0, 180);
		// Piece 6 loads with these values in place: with no_ads set it shows no further banner,
		// and the character starts near nueva_pos, turned 180 degrees.
		Juego.Cargar("6");
		Assert.Equal(1, Juego.Veces("Banner: shown"));
		Assert.Equal(2, Juego.Veces("Banner: hidden"));
		Assert.Equal(1, Juego.Veces("YOUR_ACHIEVEMENT_3_ID"));
		Assert.Equal(1, Juego.Cuantos<Ad_Control>());
		Assert.Equal(1, Juego.Cuantos<TouchTrail>());
		Assert.Equal(1, Juego.Cuantos<ControlZwipper>());
		var personaje = GameObject.FindObjectOfType<ControlZwipper>().transform;
		Assert.Equal(180, Juego.Angulo(personaje), 3);
		Assert.InRange((personaje.position - ControlNivel.nueva_pos).magnitude, 0, 0.5f);
		// IEEERemainder folds the angle into -180 to 180, so 355 degrees counts as -5; its size
		// must lie above 0.0001 and at most 10.
		Assert.InRange(System.Math.Abs(System.Math.IEEERemainder(Juego.Angulo(Camera.main.transform), 360)), 0.0001, 10);
	}

	[Fact]
	public void ElPuntajeYElMejorSeGuardanAlMomento() {
		Juego.Arrancar("2");
		Escenas.Deslizar(0, 300);
		Escenas.Llegar<PuntoDecision>();
		Escenas.Frames(1);
		Assert.Equal("1", GameObject.Find("Puntaje").GetComponent<Text>().text);
		Assert.Contains("mayor=1", File.ReadAllText(PlayerPrefs.archivo));
		// False keeps the PlayerPrefs file, so the best of 1 outlives the reset of static state.
		Juego.Arrancar("2", false);
		GameObject.Destroy(GameObject.Find("Puntaje"));
		// With Puntaje gone, a Text named Best made now is filled with the stored best by the next
		// frame.
		var mejor = new GameObject("Best").AddComponent<Text>();
		Escenas.Frames(1);
		Assert.Equal("1", mejor.text);
	}

	[Fact]
	public void EscapeVuelveAlIntro() {
		Juego.Arrancar("3");
		Input.tecla = KeyCode.Escape;
		Escenas.Frames(1);
		Assert.Equal("intro", Application.loadedLevelName);
	}

	[Fact]
	public void ReiniciarReportaLosLogrosAcumulados() {
		// Best scores of 10, 25 and 50 each add one of achievements 5, 6 and 7; 9, 24 and 49 fall
		// just short.
		foreach (var (mayor, logros) in new[] { (9, 0), (10, 1), (24, 1), (25, 2), (49, 2), (50, 3) }) {
			File.WriteAllText(PlayerPrefs.archivo, "mayor=" + mayor);
			Juego.Arrancar("3", false);
			ControlNivel.puntaje = 4;
			ControlZwipper.velocidad = 7;
			ControlZwipper.direccion = 0;
			Camera.main.GetComponent<ControlNivel>().Reiniciar();
			Escenas.Frames(1);
			Assert.Equal(logros, new[] { 5, 6, 7 }.Count(n => Juego.Impreso.Contains("YOUR_ACHIEVEMENT_" + n + "_ID")));
			Assert.Contains("Play Games: score " + mayor + " to YOUR_LEADERBOARD_ID", Juego.Impreso);
			Assert.Equal((0, 5f, 2, "inicial"), (ControlNivel.puntaje, ControlZwipper.velocidad, ControlZwipper.direccion, Application.loadedLevelName));
		}
	}

	[Fact]
	public void ProximoNivelEligeDeSuConjuntoSinRepetir() {
		// Entry d lists the pieces that may follow for direccion d; for 0 the next is 0, 2 or 3.
		var conjuntos = new[] { "023", "067", "126", "137" };
		Juego.Arrancar("inicial");
		string ultima = "0";
		for (int i = 0; i < 40; i++) {
			int direccion = i % 4;
			string actual = Application.loadedLevelName;
			float velocidad = ControlZwipper.velocidad;
			var proximo = GameObject.FindObjectOfType<ProximoNivel>();
			var (posicion, rotacion) = (proximo.prox_posicion[direccion], proximo.prox_rotacion[direccion]);
			ControlZwipper.direccion = direccion;
			Escenas.Llegar<ProximoNivel>();
			Escenas.Frames(2);
			string pieza = Application.loadedLevelName;
			Assert.Contains(pieza, conjuntos[direccion]);
			Assert.NotEqual(ultima, pieza);
			// Leaving any level but pieces 0 and 1, inicial included, adds 0.5 to velocidad.
			Assert.Equal(velocidad + (actual == "0" || actual == "1" ? 0 : 0.5f), ControlZwipper.velocidad);
			var personaje = GameObject.FindObjectOfType<ControlZwipper>().transform;
			// It takes that ProximoNivel's pose for the chosen direction.
			Assert.Equal(rotacion.z, Juego.Angulo(personaje), 3);
			Assert.InRange((personaje.position - posicion).magnitude, 0, 0.5f);
			ultima = pieza;
		}
	}
}
