/*
 * Moves the player character and turns swipes into turns. Toucher runs every frame and sets
 * estado_actual from the drag, but the character only turns when a PuntoDecision trigger calls
 * EjecutarAccion. Until empezar is set, it waits for an up swipe while Camino's renderer is
 * enabled. After that it moves along its local right at velocidad and spawns effects. The static
 * direccion, velocidad and swipe flags outlive the object across scene loads.
 */
using UnityEngine;
using System.Collections;

public class ControlZwipper : MonoBehaviour {

	public enum Estado{
	
	none,
	derecha,
	izquierda,
	arriba,
	abajo,
	un_tap,
	dos_tap
	}

	public bool empezar;

	public static int direccion=1; // 0 derecha, 1 izquierda, 2 arriba, 3 abajo
	/// <summary>
	/// velocidad is static, so the raises from ProximoNivel carry into each next scene. Reiniciar
	/// and the intro set it back to 5.
	/// </summary>
	public static float velocidad = 5.0f; 

	public bool puede_trail;
	public Estado estado_actual;

	public float minSwipeDistY;
	public float minSwipeDistX;
	
	private Vector2 startPos;
	
	public GameObject efecto;


	/// <summary>
	/// The tutorial text is enabled each frame until all four directions have been executed. Then
	/// tuto_on turns off and achievement 3 is reported once.
	/// </summary>
	public static bool tuto_on = true;
	public static bool swipe_der;
	public static bool swipe_izq;
	public static bool swipe_arr;
	public static bool swipe_aba;
	// Use this for initialization
	void Start () {
		puede_trail = true;
		StartCoroutine ("CrearEfecto");

	}


	IEnumerator CrearEfecto(){
	
		if (empezar) {
			// The effect appears one unit behind the character along its local right, with a small
			// sideways jitter.
			Instantiate(efecto, transform.position + transform.up * Random.Range(-0.15f,0.15f) + transform.right * -1, Quaternion.identity);
		}
		// The coroutine starts itself again after each wait, and the wait shrinks as speed rises.
		// At speed 5 it is 0.15 s; at 7.5 it is 0.15/1.5 = 0.1 s.
		yield return new WaitForSeconds(0.15f/(velocidad/5));

		StartCoroutine ("CrearEfecto");
	}

	void Update(){


		if (empezar) {
			// Translate works in local space by default, so the character moves along its rotated
			// right axis, which EjecutarAccion sets.
			transform.Translate(Vector3.right * velocidad * Time.deltaTime);
		} else {

			// Start requires Camino visible and the latest swipe up. Music, achievement 0 and the
			// intro fade are triggered once, because empezar then stays true.
			if (GameObject.Find ("Camino").renderer.enabled && estado_actual == Estado.arriba) {
				FindObjectOfType<CajaMusical> ().StartMusic ();
				FindObjectOfType<Achievements>().UpdateAchievement(0);

				FindObjectOfType<ControlIntro> ().ActivarFore ();



				empezar = true;
			}
		}


		if (tuto_on) {
		
			if (GameObject.FindGameObjectWithTag ("Tutorial")) {
				GameObject.FindGameObjectWithTag ("Tutorial").GetComponent<UnityEngine.UI.Text> ().enabled = true;
			}

			if (swipe_aba && swipe_arr && swipe_der && swipe_izq) {
			
				tuto_on = false;
				FindObjectOfType<Achievements>().UpdateAchievement(3);
			}
		}

		Toucher ();
	}


	public void EjecutarAccion(){
		// Only the four direction states change anything; none, un_tap and dos_tap leave the
		// direction and rotation as they were.
		switch (estado_actual) {
		case Estado.abajo:
		
			swipe_aba = true;
			direccion = 3;
			transform.localRotation = Quaternion.Euler(0,0,270);
			break;
		case Estado.arriba:
		
			swipe_arr = true;
			direccion = 2;
			transform.localRotation = Quaternion.Euler(0,0,90);
			break;
		case Estado.derecha:
		
			swipe_der = true;
			direccion = 0;
			transform.localRotation = Quaternion.Euler(0,0,0);
			break;
		case Estado.izquierda:
		
			swipe_izq = true;
			direccion = 1;
			transform.localRotation = Quaternion.Euler(0,0,180);
			break;


		}
	
	}


	/// <summary>
	/// Mirrors the swipe test in Toucher, driven by the mouse button and logging as it goes.
	/// </summary>
	void Mouser(){
	   if(Input.GetMouseButtonDown(0)){
		
				puede_trail = true;
				startPos = Input.mousePosition;
				Debug.Log ("Guarde la posicion inicial");

			}

		if (Input.GetMouseButton(0)) {

			//.magnitude figures out the distance between two points
			float swipeDistVertical = (new Vector3 (0, Input.mousePosition.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude;
			float swipeDistHorizontal = (new Vector3 ( Input.mousePosition.x,0, 0) - new Vector3 ( startPos.x,0, 0)).magnitude; 
			
			//if the distance traveled is larger in the vertical
			if (swipeDistVertical > swipeDistHorizontal) {

				if (swipeDistVertical > this.minSwipeDistY) {
					
					//get the value
					float swipeValue;
					
					//.sign will return The sign of f.
					// if value > 0 will return 1
					swipeValue = Mathf.Sign (Input.mousePosition.y - startPos.y);
					
					Debug.Log (swipeValue);
					
					if (swipeValue > 0) {
						puede_trail = false;
						estado_actual = Estado.arriba;
					}
					
					else if (swipeValue < 0) {
						puede_trail = false;
						estado_actual = Estado.abajo;
					}
				}
			}
			
			//	horizontal
			else if (swipeDistHorizontal > minSwipeDistX) {
				
				//get the value
				float swipeValue;
				
				// if value > 0 will return 1
				swipeValue = Mathf.Sign (Input.mousePosition.x - startPos.x); 
				
				Debug.Log (swipeValue);
				
				
				if (swipeValue > 0) {
					puede_trail = false;
					estado_actual = Estado.derecha;
				}
				
				else if (swipeValue < 0) {
					puede_trail = false;
					estado_actual = Estado.izquierda;
				}
			}
		}


	}



	void Toucher(){
		if (Input.touchCount > 0) {
			
			// Only the first touch is read; other fingers are ignored.
			Touch touch = Input.touches[0];
			switch (touch.phase) {
				
				
			case TouchPhase.Began:
				puede_trail=true;
				startPos=touch.position;
				

				
				break;
				
				
				
				
			case TouchPhase.Moved:
				//.magnitude figures out the distance between two points
				float swipeDistVertical = (new Vector3 (0, touch.position.y, 0) - new Vector3 (0, startPos.y, 0)).magnitude;
				// Each distance is the absolute change along one axis. A drag from (100,100) to
				// (130,180) gives 80 vertical and 30 horizontal, so it counts as up once
				// minSwipeDistY is below 80.
				float swipeDistHorizontal = (new Vector3 ( touch.position.x,0, 0) - new Vector3 ( startPos.x,0, 0)).magnitude; 
				
				//if the distance traveled is larger in the vertical
				if (swipeDistVertical > swipeDistHorizontal) {

					// Equal distances fall to the horizontal branch. The state is re-evaluated on
					// every Moved, so the latest direction of a drag wins, and it persists after
					// release until the next swipe.
					if (swipeDistVertical > this.minSwipeDistY) {
						
						//get the value
						float swipeValue;
						
						//.sign will return The sign of f.
						// if value > 0 will return 1
						swipeValue = Mathf.Sign (touch.position.y - startPos.y);
						
						if (swipeValue > 0)
						{
							puede_trail = false;
							estado_actual = Estado.arriba;
						}
						
						else if (swipeValue < 0)
						{
							puede_trail = false;
							estado_actual = Estado.abajo;
						}
					}
				}
				
				//	horizontal
				else if (swipeDistHorizontal > minSwipeDistX) {
					
					//get the value
					float swipeValue;
					
					// if value > 0 will return 1
					swipeValue = Mathf.Sign (touch.position.x - startPos.x); 
					
					if (swipeValue > 0)
					{
						puede_trail = false;
						estado_actual = Estado.derecha;
					}
					
					else if (swipeValue < 0)
					{
						puede_trail = false;
						estado_actual = Estado.izquierda;
					}
				}
				
				
				
				break;

			
			}
			
		}

	}
}
