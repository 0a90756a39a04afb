using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroTests {

	[Fact]
	public void DeslizarArribaSobreElCaminoSaleDelIntro() {
		Juego.Arrancar("intro");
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
		Assert.Equal(2, ControlZwipper.direccion);
		Assert.Equal(1, Juego.Veces("Sound: musica, looping"));
		Assert.Contains("Play Games: achievement YOUR_ACHIEVEMENT_1_ID 100", Juego.Impreso);
	}
}
