/*
 * Xunit checks of the intro scene: each test starts a fresh run with Juego.Arrancar and judges the
 * game mostly by what the service and sound classes print, read back through Juego.Veces,
 * Juego.Ultima and Juego.Impreso. A second load of the intro checks that kept objects and one-time
 * setup are not repeated, and frame counts time the fade and the swipe out to inicial.
 */
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTests {

	[Fact]
	public void ElIntroPreparaLosServiciosUnaVez() {
		Juego.Arrancar("intro");
		Assert.Equal("no_ads", Assert.Single(Store.items).ItemId);
		Assert.Equal(2, Juego.Veces("Banner: hidden"));
		Assert.Contains("Sound: clip0", Juego.Impreso);
		Juego.Cargar("intro");
		// Counting prints across both loads shows that the second intro added no second event
		// object and did not activate or sign in again.
		Assert.Equal(1, Juego.Cuantos<CoreEvents>());
		Assert.Equal(1, Juego.Cuantos<StoreEvents>());
		Assert.Equal(1, Juego.Veces("Play Games: activated"));
		Assert.Equal(1, Juego.Veces("sign-in asked"));
	}

	[Fact]
	public void FadeUpSubeAlphaYActivaLosBotones() {
		Juego.Arrancar("intro");
		var intro = GameObject.FindObjectOfType<ControlIntro>();
		intro.gameObject.SendMessage("FadeUp");
		Escenas.Frames(6);
		// Six frames of 0.02 s leave alpha midway; seven more, 13 in all, bring it to exactly 1.
		Assert.InRange(Juego.Campo<float>(intro, "alpha"), 0.4f, 0.6f);
		Assert.False(Juego.Campo<bool>(intro, "puede_comenzar"));
		Escenas.Frames(7);
		Assert.Equal(1f, Juego.Campo<float>(intro, "alpha"));
		Assert.True(Juego.Campo<bool>(intro, "puede_comenzar"));
	}

	[Fact]
	public void LosBotonesDelIntro() {
		Juego.Arrancar("intro");
		foreach (var (boton, linea) in new[] {
			("Achieve", "Play Games: achievements screen"),
			("Leader", "Play Games: leaderboard screen YOUR_LEADERBOARD_ID"),
			("AdsButton", "Soomla: market asked for no_ads, unpaid, no purchase") }) {
			GameObject.Find(boton).GetComponent<Button>().onClick.Invoke();
			Assert.Equal(linea, Juego.Ultima);
		}
		Assert.False(ControlNivel.no_ads);
	}

	[Fact]
	public void DeslizarArribaSobreElCaminoSaleDelIntro() {
		Juego.Arrancar("intro");
		// As a run left with Escape keeps them.
		(ControlNivel.puntaje, ControlZwipper.velocidad) = (3, 6.5f);
		GameObject.Find("Camino").renderer.enabled = false;
		Escenas.Deslizar(0, 300);
		Escenas.Frames(5);
		Assert.DoesNotContain("musica", Juego.Impreso);
		GameObject.Find("Camino").renderer.enabled = true;
		Escenas.Frames(20);
		Assert.Equal("intro", Application.loadedLevelName);
		Assert.InRange(GameObject.Find("Fore").GetComponent<Image>().color.a, 0.2f, 0.9f);
		Escenas.Frames(40);
		Assert.Equal("inicial", Application.loadedLevelName);
		Assert.Equal((0, 5f, 2), (ControlNivel.puntaje, ControlZwipper.velocidad, ControlZwipper.direccion));
		Assert.Equal(1, Juego.Veces("Sound: musica, looping"));
		Assert.Contains("Play Games: achievement YOUR_ACHIEVEMENT_1_ID 100", Juego.Impreso);
	}
}
