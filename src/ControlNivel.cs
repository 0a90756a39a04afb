/*
 * Runs each level scene from the main camera. Start loads the best score, makes sure the ad
 * controller, touch trail and character exist, and shows or hides the banner by no_ads. Update
 * saves a new best as soon as the static score passes it, writes the score or the best into
 * whichever text object exists, and returns to the intro on Escape. Reiniciar reports achievements
 * and the leaderboard, resets the run statics and reloads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlNivel : MonoBehaviour {

	public GameObject personaje_original;
	public GameObject trail_original;
	public GameObject ads_original;



	public static Vector3 nueva_pos;
	public static Vector3 nueva_rot;
	public static bool no_ads;

	public static int puntaje;
	int mayor_puntaje;

	void Load(){
		mayor_puntaje = PlayerPrefs.GetInt ("mayor");



		if (mayor_puntaje > 0) {
			FindObjectOfType<Achievements>().UpdateAchievement(2);
			
			
		}
		
	}
	
	// GUARDAR SCORE
	void Save(){
		
		
		PlayerPrefs.SetInt("mayor", mayor_puntaje); 
		PlayerPrefs.Save();
		
	}

	// Use this for initialization
	void Start () {
		Camera.main.orthographicSize = 5;
		Load ();

		if (!FindObjectOfType<Ad_Control>()) {
			// The controller has to exist before the banner calls below, which find it by type.
			Instantiate(ads_original);
		}

		if (!no_ads) {

			FindObjectOfType<Ad_Control>().ShowBanner();
			
		} else {
			
			FindObjectOfType<Ad_Control>().HideBanner();
		
       		}

		if (!FindObjectOfType<TouchTrail>()) {
			Instantiate(trail_original);
		}

		if (!FindObjectOfType<ControlZwipper> ()) {
			CrearPersonaje();
		}


	
		if (Application.loadedLevelName !="inicial") {
			Camera.main.transform.rotation = Quaternion.Euler(new Vector3(0,0,Random.Range(-10f,10f)));	
		}
}
	
	// Update is called once per frame
	void Update () {


		if (puntaje > mayor_puntaje ) {
			mayor_puntaje = puntaje;
			Save ();
		}

		if (GameObject.Find ("Puntaje")) {
			GameObject.Find ("Puntaje").GetComponent<Text> ().text = ""+puntaje;

			
					
		} else if (GameObject.Find ("Best")) {
			GameObject.Find ("Best").GetComponent<Text> ().text = ""+mayor_puntaje;

			
			
		}


		if (Input.GetKeyDown (KeyCode.Escape)) {


			Application.LoadLevel("intro");
			
		}
	}


	public void Reiniciar (){



		// The thresholds test the best score, not this run's, and each one is checked on its own:
		// a best of 30 reports achievements 4 and 5.
		if (mayor_puntaje >= 10) {
			FindObjectOfType<Achievements>().UpdateAchievement(4);
			
			
		}
		if (mayor_puntaje >= 25) {
			FindObjectOfType<Achievements>().UpdateAchievement(5);
			
			
		}
		if (mayor_puntaje >= 50) {
			FindObjectOfType<Achievements>().UpdateAchievement(6);
			
			
		}



FindObjectOfType<Achievements>().UpdateLeaderboard(mayor_puntaje);


		puntaje = 0;
		ControlZwipper.velocidad = 5;
		ControlZwipper.direccion = 2;
		Application.LoadLevel(1);

	}


	void CrearPersonaje(){
	
	
		// ProximoNivel sets nueva_pos and nueva_rot before it loads this scene, so the character
		// starts where the previous scene chose.
		Instantiate (personaje_original, nueva_pos, Quaternion.Euler (nueva_rot));
	
	}
}
