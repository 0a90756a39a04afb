/*
 * Draws a trail that follows the pointer. While the mouse button is held, the object moves to the
 * pointer's world position at z -9 and the trail time grows toward 0.5. Otherwise the time shrinks
 * toward 0, so the trail fades.
 */
using UnityEngine;

public class TouchTrail : MonoBehaviour {

	TrailRenderer _renderer;
	ControlZwipper control;
	// Use this for initialization
	void Start () {
	control = FindObjectOfType<ControlZwipper>();
		_renderer = GetComponent<TrailRenderer>();
		_renderer.time =0;
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButton(0)){
			transform.position =	new Vector3(Camera.main.ScreenToWorldPoint (Input.mousePosition).x,Camera.main.ScreenToWorldPoint (Input.mousePosition).y,-9);

			// The time changes by a fixed step each frame, so it can slightly overshoot 0.5 when
			// growing or drop slightly below 0 when shrinking.
			if(_renderer.time < 0.5f){
			_renderer.time+= 5 *Time.fixedDeltaTime;
		}


			
		} else {
				
				if(_renderer.time > 0){
				_renderer.time-= 5 *Time.fixedDeltaTime;
			}
			
			
			}
		
	}
}
