// Stand-in for the Unity engine (UnityEngine, with its UI, Events and SocialPlatforms parts): a plain
// engine that runs the scripts frame by frame. It draws and plays nothing; sounds print one line.
// The host side is Motor: the levels in build order, the hook that builds a scene, and Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Motor {
		public static string[] niveles;
		public static Action<string> construir;
		public static List<GameObject> objetos = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour dueño, IEnumerator rutina, float hasta)> rutinas = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static float reloj;
		internal static string pendiente;

		// One frame: Start for what has not started, Update, the clock, coroutines, then a pending level load.
		public static void Frame() {
			for (int i = 0; i < scripts.Count; i++) {
				if (scripts[i] && !scripts[i].iniciado) {
					scripts[i].iniciado = true;
					scripts[i].Llamar("Start");
				}
			}
			int n = scripts.Count;
			for (int i = 0; i < n; i++) {
				// Update runs here for every started script, even one that is disabled or on a
				// switched-off object; Unity skips both.
				if (scripts[i] && scripts[i].iniciado) scripts[i].Llamar("Update");
			}
			reloj += Time.deltaTime;
			foreach (var r in rutinas.ToArray()) {
				if (r.hasta <= reloj) {
					rutinas.Remove(r);
					if (r.dueño) r.dueño.Seguir(r.rutina);
				}
			}
			Input.FinDeFrame();
			if (pendiente != null) {
				foreach (var g in objetos.ToArray()) if (!g.conservar) Object.Destroy(g);
				Application.loadedLevelName = pendiente;
				pendiente = null;
				construir(Application.loadedLevelName);
			}
			scripts.RemoveAll(s => !s);
		}
	}

	public class Object {
		public string name;
		internal virtual bool Vive => true;
		// As in the engine, a destroyed object equals null.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.Vive;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static GameObject Instantiate(GameObject original) => original.Clonar(original.transform.position, original.transform.rotation);
		public static GameObject Instantiate(GameObject original, Vector3 posicion, Quaternion rotacion) => original.Clonar(posicion, rotacion);
		/// <summary>
		/// The object equals null at once here; Unity delays destruction until after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(GameObject g) {
			g.muerto = true;
			Motor.objetos.Remove(g);
		}
		public static void DontDestroyOnLoad(GameObject g) => g.conservar = true;
		public static T FindObjectOfType<T>() where T : Object {
			foreach (var g in Motor.objetos) if (g.activo && g.GetComponent<T>() is T t) return t;
			return null;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal bool muerto, conservar, activo = true;
		internal override bool Vive => !muerto;
		List<Component> componentes = new List<Component>();

		public GameObject(string nombre) {
			name = nombre;
			transform = new Transform { gameObject = this };
			Motor.objetos.Add(this);
		}

		public bool activeSelf => activo;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() {
			foreach (var c in componentes) if (c is T t) return t;
			return default;
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			componentes.Add(c);
			if (activo && c is MonoBehaviour m) m.Despertar();
			return c;
		}
		// A switched-off object is a prefab: nothing finds it or runs it until it is switched on.
		public void SetActive(bool valor) {
			activo = valor;
			if (valor) foreach (var m in componentes.OfType<MonoBehaviour>().ToArray()) m.Despertar();
		}
		public void SendMessage(string metodo, object valor = null) {
			foreach (var m in componentes.OfType<MonoBehaviour>().ToArray()) m.Llamar(metodo, valor);
		}
		internal GameObject Clonar(Vector3 posicion, Quaternion rotacion) {
			// The copy keeps the original's name; Unity appends "(Clone)".
			var g = new GameObject(name) { tag = tag, activo = false };
			g.transform.position = posicion;
			g.transform.rotation = rotacion;
			// Copies are shallow: a copied field still points to the original's objects and shares
			// its lists, where Unity remaps references inside the copy and copies serialized
			// lists.
			foreach (var c in componentes) g.componentes.Add(c.Copiar(g));
			g.SetActive(true);
			return g;
		}
		public static GameObject Find(string nombre) => Motor.objetos.Find(g => g.activo && g.name == nombre);
		/// <summary>
		/// An undefined tag just gives null here; Unity throws for a tag it has not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string etiqueta) => Motor.objetos.Find(g => g.activo && g.tag == etiqueta);
	}

	public class Component : Object {
		public GameObject gameObject;
		internal override bool Vive => gameObject.Vive;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component Copiar(GameObject g) {
			var c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool despierto, iniciado;

		public static void print(object mensaje) => Debug.Log(mensaje);
		public void StartCoroutine(string metodo) => Seguir((IEnumerator)Llamar(metodo));

		internal void Seguir(IEnumerator rutina) {
			if (rutina.MoveNext()) Motor.rutinas.Add((this, rutina, Motor.reloj + ((rutina.Current as WaitForSeconds)?.segundos ?? 0)));
		}
		internal void Despertar() {
			if (despierto) return;
			despierto = true;
			Motor.scripts.Add(this);
			Llamar("Awake");
		}
		// The engine calls a script's messages by name, private ones too.
		internal object Llamar(string metodo, object valor = null) {
			var m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { valor }, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Quaternion localRotation { set { rotation = value; } }
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;
		public void Translate(Vector3 v) => position += rotation * v;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		// The engine's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Eje(new Vector3(0, 1, 0), y) * Eje(new Vector3(1, 0, 0), x) * Eje(new Vector3(0, 0, 1), z);
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
		static Quaternion Eje(Vector3 eje, float grados) {
			double m = grados * Math.PI / 360;
			var v = eje * (float)Math.Sin(m);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(m));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Camera : Behaviour {
		public float orthographicSize;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
		// A 1080 x 1920 screen: its height spans twice orthographicSize.
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float k = 2 * orthographicSize / 1920;
			// Camera rotation is ignored and p.z is kept as world z; Unity rotates with the camera
			// and reads z as distance from it.
			return transform.position + new Vector3((p.x - 540) * k, (p.y - 960) * k, p.z);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum KeyCode { None, Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host. A touch's Began, a key press and a mouse press each last one frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool boton;
		public static KeyCode tecla;
		static bool boton_antes;

		public static int touchCount => touches.Length;
		/// <summary>
		/// The button number is ignored; Unity tells buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int b) => boton;
		public static bool GetMouseButtonDown(int b) => boton && !boton_antes;
		public static bool GetKeyDown(KeyCode k) => tecla == k;
		internal static void FinDeFrame() {
			for (int i = 0; i < touches.Length; i++) if (touches[i].phase == TouchPhase.Began) touches[i].phase = TouchPhase.Stationary;
			boton_antes = boton;
			tecla = KeyCode.None;
		}
	}

	public static class Time {
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// Fixed at 0.02 s unless the host changes it; Unity measures each frame's real time.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random azar = new System.Random();
		public static float Range(float min, float max) => min + (float)azar.NextDouble() * (max - min);
		public static int Range(int min, int max) => azar.Next(min, max);
	}

	public static class Mathf {
		public static float Sign(float f) => f >= 0 ? 1 : -1;
	}

	public static class Debug {
		public static void Log(object mensaje) => Console.WriteLine(mensaje);
	}

	// Kept in a file, so that a value saved outlives the run.
	public static class PlayerPrefs {
		public static string archivo = "PlayerPrefs.txt";
		static Dictionary<string, int> datos;
		/// <summary>
		/// Only ints are kept, and changes reach the file only through Save; Unity also writes them
		/// on quit.
		/// </summary>
		static Dictionary<string, int> Datos => datos ??= File.Exists(archivo) ? File.ReadAllLines(archivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		public static int GetInt(string clave) => Datos.TryGetValue(clave, out int v) ? v : 0;
		public static void SetInt(string clave, int valor) => Datos[clave] = valor;
		public static void Save() => File.WriteAllLines(archivo, Datos.Select(p => p.Key + "=" + p.Value));
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel(int indice) => LoadLevel(Motor.niveles[indice]);
		// Takes effect at the end of the frame.
		public static void LoadLevel(string nombre) => Motor.pendiente = nombre;
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Animator : Behaviour { }
	public class Collider2D : Behaviour { }

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TrailRenderer : Renderer {
		public float time;
	}

	public class AudioSource : Behaviour {
		public bool loop;
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() {
			// isPlaying stays true once set, even for a clip that is not looping; Unity clears it
			// when such a clip ends.
			isPlaying = true;
			Debug.Log("Sound: " + clip.name + (loop ? ", looping" : ""));
		}
		public void PlayOneShot(AudioClip c) => Debug.Log("Sound: " + c.name);
	}

	public class WaitForSeconds {
		internal float segundos;
		public WaitForSeconds(float s) { segundos = s; }
	}

	public class SerializeField : Attribute { }

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Active.localUser;
		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
		public static void ReportProgress(string id, double progreso, Action<bool> alTerminar) => Active.ReportProgress(id, progreso, alTerminar);
		public static void ReportScore(long puntos, string tabla, Action<bool> alTerminar) => Active.ReportScore(puntos, tabla, alTerminar);
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate(Action<bool> alTerminar);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ReportProgress(string id, double progreso, Action<bool> alTerminar);
		void ReportScore(long puntos, string tabla, Action<bool> alTerminar);
	}
}

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		UnityAction acciones;
		public void AddListener(UnityAction accion) => acciones += accion;
		public void Invoke() => acciones?.Invoke();
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Color color;
	}

	public class Button : Behaviour {
		public UnityEvent onClick = new UnityEvent();
	}
}
