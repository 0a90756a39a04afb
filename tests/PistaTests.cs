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
}
