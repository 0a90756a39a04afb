/*
 * Acts as a decision point that checks the character's current swipe against the states in
 * decisiones. A match is counted in ControlNivel's static score; a miss reports achievement 1 and
 * lets the main camera's ControlNivel restart the run.
 */
using UnityEngine;

public class PuntoDecision : MonoBehaviour {

	public ControlZwipper.Estado[] decisiones;

	public Color color_final;

	// The character's arrival: an allowed swipe turns it and scores, any other restarts.
	void OnTriggerEnter2D(Collider2D col){

		ControlZwipper personaje = col.gameObject.GetComponent<ControlZwipper> ();
		if (personaje) {
			// IndexOf returns -1 when the state is absent, so a state left at none fails unless
			// decisiones lists it.
			if (System.Array.IndexOf (decisiones, personaje.estado_actual) >= 0) {
				personaje.EjecutarAccion ();
				ControlNivel.puntaje ++;
				CajaMusical.instance.SonidoCorrecto ();
			} else {
				CajaMusical.instance.SonidoIncorrecto ();
				Reiniciar ();
			}
		}
	}


	void Reiniciar(){
		FindObjectOfType<Achievements>().UpdateAchievement(1);
		Camera.main.GetComponent<ControlNivel>().Reiniciar();
	}
}
