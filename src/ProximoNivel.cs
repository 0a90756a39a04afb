/*
 * Acts as a scene-exit trigger: when the character enters, it picks and loads the next scene. The
 * current direccion selects a table of scene numbers and one entry of prox_posicion and
 * prox_rotacion, which are stored in ControlNivel's statics for the next character. Outside scenes
 * named "0" and "1", each pass also adds 0.5 to the speed.
 */
using UnityEngine;

public class ProximoNivel : MonoBehaviour {
	//0 derecha // 1 izquierda // 2 arriba 3 - abajo;

	public Vector3[] prox_posicion;
	public Vector3[] prox_rotacion;

	/// <summary>
	/// ultimo is static, so the no-repeat rule holds across scene loads.
	/// </summary>
	private static int ultimo;

	int [] tipoA;
	int [] tipoB;
	int [] tipoC;
	int [] tipoD;
	// Use this for initialization
	void Start () {
	
	tipoA = new int[]{0,2,3};
	tipoB = new int[]{0,6,7};
	tipoC = new int[]{1,2,6};
	tipoD = new int[]{1,3,7};
	}
	
	void OnTriggerEnter2D(Collider2D col){

		if (col.gameObject.GetComponent<ControlZwipper> ()) {

			if (Application.loadedLevelName != "0" && Application.loadedLevelName !="1") {
				Debug.Log ("aumenta velocidad!");
					ControlZwipper.velocidad += 0.5f;

			}

			// The scene is loaded by name, using the chosen number as text.
			Application.LoadLevel (""+Proximo (ControlZwipper.direccion));
		}
	}

	int Proximo(int estado){

		int anterior = 0;
		
		switch (estado) {

		case 0:
			
			ControlNivel.nueva_pos = prox_posicion [0];
			ControlNivel.nueva_rot = prox_rotacion [0];
			anterior = ultimo;
			// The loop redraws until the pick differs from the last scene. With ultimo 2 under
			// direction 0, only 0 or 3 can come back. If ultimo is not in the table, the first
			// draw ends the loop.
			while(ultimo == anterior){
				ultimo = tipoA[Random.Range(0,tipoA.Length)];
			}

		

			return ultimo;

		case 1:
			ControlNivel.nueva_pos = prox_posicion [1];
			ControlNivel.nueva_rot = prox_rotacion [1];
			anterior = ultimo;
			while(ultimo == anterior){
				ultimo = tipoB[Random.Range(0,tipoB.Length)];
			}
			
					
			
			
			return ultimo;

		case 2:

			ControlNivel.nueva_pos = prox_posicion [2];
			ControlNivel.nueva_rot = prox_rotacion [2];
			anterior = ultimo;
			while(ultimo == anterior){
				ultimo = tipoC[Random.Range(0,tipoC.Length)];
			}
			
			
			
			return ultimo;

		case 3:

			ControlNivel.nueva_pos = prox_posicion [3];
			ControlNivel.nueva_rot = prox_rotacion [3];
			anterior = ultimo;
			while(ultimo == anterior){
				ultimo = tipoD[Random.Range(0,tipoD.Length)];
			}
			
			
			
			return ultimo;

		// Any other direction loads scene "0" without updating the spawn statics.
		default:
			return 0;

		}



	}
}
