using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;


public class ControlIntro : MonoBehaviour {


	Animator intro;
	bool efecto;
	bool puede_comenzar;

	bool efecto_fore;
	Image swipe_up;
	Image credits;
	Image credits2;
	Image leaderboard, ads, achievements;
	Image fore;
	Image no_ads_master;
	float alpha;

	[SerializeField]
	GameObject core_events;
	[SerializeField]
	GameObject store_events;

	void Awake(){



		// Event prefabs are spawned only when none exist yet, so returning to the intro scene does
		// not create duplicates.
		if (! FindObjectOfType<CoreEvents> ()) {
			
			Instantiate (core_events);

		}

		if (! FindObjectOfType<StoreEvents> ()) {
			
			Instantiate (store_events);

		}

		fore = GameObject.Find ("Fore").GetComponent<Image> ();
		swipe_up = GameObject.Find("SwipeUp").GetComponent<Image>();
		credits = GameObject.Find("Credits").GetComponent<Image>();
		credits2 = GameObject.Find ("Credits2").GetComponent<Image> ();
		leaderboard = GameObject.Find("Leader").GetComponent<Image>();
		ads = GameObject.Find("AdsButton").GetComponent<Image>();
		achievements = GameObject.Find("Achieve").GetComponent<Image>();
		no_ads_master = GameObject.Find ("NoAds").GetComponent<Image> ();
	}
	// Use this for initialization
	void Start () {
		intro = GetComponent<Animator> ();

		// The banner is hidden on the intro screen. ControlNivel shows it again when a level
		// starts, unless no_ads is set.
		if (FindObjectOfType<Ad_Control>()) {
			FindObjectOfType<Ad_Control>().HideBanner();

			
		}

		CajaMusical.instance.SonidoIntro ();
	}

	// Once the run starts, Fore fades in; when it is opaque, level 1 loads.
	void Update () {
		if (efecto_fore) {
			fore.color = new Color (fore.color.r, fore.color.g, fore.color.b, fore.color.a + Time.deltaTime);
			if (fore.color.a >= 1) {
				CambiarNivel ();
			}
		}
	}


	void CambiarNivel(){

		// Score 0, speed 5 and direction 2 (up) are set before scene 1 loads, the same start state
		// ControlNivel.Reiniciar sets, so a run left with Escape does not carry over.
		ControlNivel.puntaje = 0;
		ControlZwipper.velocidad = 5;
		ControlZwipper.direccion = 2;
		
		
		Application.LoadLevel(1);

	}

	public void ActivarFore(){

		efecto_fore = true;
	
	}


	void FadeUp(){
	

		// Tweens alpha from its current value to 1 over 0.25 s. puede_comenzar becomes true only
		// when the tween completes.
		DOTween.To(()=>alpha, x=> alpha = x, 1 , 0.25f).OnComplete (ActivarBotones);



	}


	void ActivarBotones(){
	
		puede_comenzar = true;
	
	}

	void FadeUpButtons (){
	
	
	}

}
