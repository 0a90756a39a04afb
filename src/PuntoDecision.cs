using UnityEngine;

public class PuntoDecision : MonoBehaviour {

	public ControlZwipper.Estado[] decisiones;

	public Color color_final;


	/// <summary>
	/// Reports achievement 1, then restarts through the ControlNivel on the main camera, which must
	/// exist.
	/// </summary>
	void Reiniciar(){
		FindObjectOfType<Achievements>().UpdateAchievement(1);
		Camera.main.GetComponent<ControlNivel>().Reiniciar();
	}
}
