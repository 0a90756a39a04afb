// Stand-in for DOTween: a tween really moves its value as frames pass, then calls OnComplete once.
using System;
using UnityEngine;

namespace DG.Tweening {
	public static class DOTween {
		public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration) {
			var g = new GameObject("[DOTween]");
			UnityEngine.Object.DontDestroyOnLoad(g);
			var t = g.AddComponent<Tweener>();
			t.inicio = getter();
			t.setter = setter;
			t.fin = endValue;
			t.duracion = duration;
			return t;
		}
	}

	public class Tweener : MonoBehaviour {
		internal Action<float> setter;
		internal float inicio, fin, duracion, tiempo;
		Action alTerminar;

		public Tweener OnComplete(Action accion) {
			alTerminar = accion;
			return this;
		}

		void Update() {
			tiempo += Time.deltaTime;
			// The value moves linearly here; DOTween eases by default with OutQuad.
			setter(tiempo >= duracion ? fin : inicio + (fin - inicio) * tiempo / duracion);
			if (tiempo >= duracion) {
				Destroy(gameObject);
				Debug.Log("DOTween: " + fin + " reached in " + duracion + " s");
				alTerminar?.Invoke();
			}
		}
	}
}
