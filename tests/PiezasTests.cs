/*
 * Xunit checks of the objects that serve every scene: the kept singletons, the banner, the no-ads
 * item, the music box, the touch trail and the floating arrow. Each test starts a fresh run with
 * Juego.Arrancar and reads results from instances found in the scene, static fields and printed
 * lines.
 */
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class PiezasTests {

	[Fact]
	public void CadaSingletonGuardaUnaInstanciaAlCargar() {
		Juego.Arrancar("intro");
		var (ads, caja, store) = (GameObject.FindObjectOfType<Ad_Control>(), GameObject.FindObjectOfType<CajaMusical>(), GameObject.FindObjectOfType<Store>());
		Juego.Cargar("intro");
		Assert.Equal(1, Juego.Cuantos<Ad_Control>());
		Assert.Equal(1, Juego.Cuantos<CajaMusical>());
		Assert.Equal(1, Juego.Cuantos<Store>());
		// Same instances after the reload, so the copies the new intro brings go and the originals
		// stay.
		Assert.Same(ads, GameObject.FindObjectOfType<Ad_Control>());
		Assert.Same(caja, CajaMusical.instance);
		Assert.Same(store, GameObject.FindObjectOfType<Store>());
	}

	[Fact]
	public void ElBannerQuedaOcultoHastaMostrarlo() {
		Juego.Arrancar("intro");
		// The load event's message is followed at once by a hide.
		Assert.Contains("HandleAdLoaded event received.\nBanner: hidden", Juego.Impreso);
		var ads = GameObject.FindObjectOfType<Ad_Control>();
		ads.ShowBanner();
		Assert.Equal("Banner: shown", Juego.Ultima);
		ads.HideBanner();
		Assert.Equal("Banner: hidden", Juego.Ultima);
	}

	[Fact]
	public void SinAnunciosPorSaldoOPorCompra() {
		Juego.Arrancar("intro");
		var bien = Assert.IsType<LifetimeVG>(Assert.Single(Store.items));
		Assert.Equal(("no_ads", "no_ads_product", 0.99), (bien.ItemId, bien.PurchaseType.ProductId, bien.PurchaseType.Price));
		Assert.False(ControlNivel.no_ads);
		// The purchase event is raised by hand, since BuyItem only prints and completes no
		// purchase.
		StoreEvents.OnItemPurchased(bien, "");
		Assert.True(ControlNivel.no_ads);
		GameObject.FindObjectOfType<Store>().ComprarAds();
		Assert.DoesNotContain("market asked", Juego.Impreso);
		// Nuevo resets static state, and the item is given before the intro loads, so the balance
		// alone must set no_ads at load.
		Juego.Nuevo();
		StoreInventory.GiveItem("no_ads", 1);
		Juego.Cargar("intro");
		Assert.True(ControlNivel.no_ads);
	}

	[Fact]
	public void LaCajaMusicalTocaSusClips() {
		Juego.Arrancar("inicial");
		var caja = CajaMusical.instance;
		caja.StartMusic();
		caja.StartMusic();
		Assert.Equal(1, Juego.Veces("Sound: musica, looping"));
		// SonidoCorrecto alternates its clips, starting with clip2.
		foreach (var (sonido, clip) in new (System.Action, string)[] {
			(caja.SonidoIntro, "clip0"), (caja.SonidoCorrecto, "clip2"), (caja.SonidoCorrecto, "clip1"),
			(caja.SonidoCorrecto, "clip2"), (caja.SonidoIncorrecto, "clip3"), (caja.SonidoBegin, "clip4") }) {
			sonido();
			Assert.Equal("Sound: " + clip, Juego.Ultima);
		}
	}

	[Fact]
	public void ElTrazoSigueAlPuntero() {
		Juego.Arrancar("inicial");
		var trazo = GameObject.FindObjectOfType<TouchTrail>();
		var renderer = trazo.GetComponent<TrailRenderer>();
		Input.boton = true;
		// This is 192 pixels right of the 1080 x 1920 screen's centre; with orthographicSize 5, a
		// pixel is 10/1920 units, so x = 1.
		Input.mousePosition = new Vector3(540 + 192, 960, 0);
		Escenas.Frames(3);
		Assert.Equal(0.3f, renderer.time, 3);
		Assert.Equal((1f, 0f, -9f), (trazo.transform.position.x, trazo.transform.position.y, trazo.transform.position.z));
		// It stops at the first step that reaches 0.5.
		Escenas.Frames(5);
		float maximo = renderer.time;
		Escenas.Frames(1);
		Assert.Equal(maximo, renderer.time);
		Assert.InRange(maximo, 0.5f, 0.6f);
		Input.boton = false;
		Escenas.Frames(2);
		Assert.Equal(maximo - 0.2f, renderer.time, 3);
	}

	[Fact]
	public void FlotanteVaYVuelveHastaSuLimite() {
		Juego.Arrancar("intro");
		var flecha = GameObject.FindObjectOfType<Flotante>();
		flecha.transform.rotation = Quaternion.Euler(0, 0, 90);
		var pasos = new List<float>();
		for (int i = 0; i < 100; i++) {
			var antes = flecha.transform.position;
			Escenas.Frames(1);
			var paso = flecha.transform.position - antes;
			Assert.Equal(0, paso.y, 4);
			// The 90-degree turn points the arrow's up axis at -x, so -paso.x over fixedDeltaTime
			// is its speed along that axis.
			pasos.Add(-paso.x / Time.fixedDeltaTime);
		}
		Assert.InRange(pasos.Min(), -1.06f, -0.94f);
		Assert.InRange(pasos.Max(), 0.94f, 1.06f);
		flecha.lateral = true;
		var desde = flecha.transform.position;
		Escenas.Frames(1);
		Assert.Equal(0, (flecha.transform.position - desde).x, 4);
	}
}
