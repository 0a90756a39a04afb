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
		foreach (var (dx, dy, estado) in new[] {
			(0f, 300f, Estado.arriba), (10f, -300f, Estado.abajo), (300f, 100f, Estado.derecha),
			(-300f, 0f, Estado.izquierda), (40f, 20f, Estado.izquierda), (20f, 40f, Estado.izquierda) }) {
			Escenas.Deslizar(dx, dy);
			Assert.Equal(estado, personaje.estado_actual);
		}
		// Only the first touch counts.
		foreach (var (fase, y) in new[] { (TouchPhase.Began, 960f), (TouchPhase.Moved, 1260f) }) {
			Input.touches = new[] { new Touch { position = new Vector2(540, 960), phase = fase }, new Touch { position = new Vector2(540, y), phase = fase } };
			Escenas.Frames(1);
		}
		Assert.Equal(Estado.izquierda, personaje.estado_actual);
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
		Escenas.Frames(1);
		Assert.Equal("inicial", Application.loadedLevelName);
		Assert.Equal(0, ControlNivel.puntaje);
	}
}
