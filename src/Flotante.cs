/*
 * Bobs the object along its local up, or along its local right when lateral is set. Each frame
 * cantidad_mov steps by aceleracion toward limite, reverses, then steps toward -limite. It is
 * added to the position scaled by the fixed timestep.
 */
using UnityEngine;

public class Flotante : MonoBehaviour {
	public float aceleracion = 0.05f;
	public bool subiendo;
	public float limite;
	public bool lateral;
	float cantidad_mov;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (subiendo) {
			
			if (cantidad_mov < limite ) {
				cantidad_mov += aceleracion;
				
			} else {
				
				subiendo = false;
				
				
			}
			
			
			
		} else {
			if (cantidad_mov > -limite ) {
				
				cantidad_mov -= aceleracion;
				
				
				
			} else {
				subiendo = true;
				
				
			}
			
			
			
		}

if(!lateral){
			transform.position += transform.up * cantidad_mov *Time.fixedDeltaTime;
}else{
			transform.position += transform.right * cantidad_mov *Time.fixedDeltaTime;
		}
	}
}
