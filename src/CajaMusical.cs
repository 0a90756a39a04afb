/*
 * Plays music and sound effects from the one persistent instance reached through the static
 * instance field. Start adds two AudioSources: a looping music source and an effects source for
 * one-shots from clips.
 */
using UnityEngine;

public class CajaMusical : MonoBehaviour {

	AudioSource asource;
	AudioSource asourceSfx;

	public AudioClip clip_musica;
	public AudioClip[] clips;
	public static CajaMusical instance;

	int index;
	// Use this for initialization
	void Awake() {
		index = 1;
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		} else {
			Destroy (this.gameObject);
		}
	}
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		asourceSfx = this.gameObject.AddComponent<AudioSource>();
		asourceSfx.volume = 0.6f;

		asource = this.gameObject.AddComponent<AudioSource>();
		asource.loop = true;
		asource.volume = 0.6f;
		asource.clip = clip_musica;




	}


	public void StartMusic(){
		// The check stops a repeated call from restarting music that is already playing.
		if (!asource.isPlaying) {

			asource.Play ();
			
		}
	}

	public void SonidoIntro(){
		asourceSfx.PlayOneShot (clips [0]);
	}

	public void SonidoCorrecto(){

		// Alternates the correct sound between clips 2 and 1. index starts at 1, so the first call
		// plays clip 2, the next wraps 3 to 1 and plays clip 1, then 2 again.
		index ++; 
		if (index > 2) {
			index = 1;		
		}

		asourceSfx.PlayOneShot (clips [index]);
	}


	public void SonidoIncorrecto(){
		asourceSfx.PlayOneShot (clips [3]);
	}

	public void SonidoBegin(){
		asourceSfx.PlayOneShot (clips [4]);
	}
}
