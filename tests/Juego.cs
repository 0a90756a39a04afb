// Each test is a new run of the game: the engine's and the scripts' static state as at launch, the
// scenes from the example's builders, and what the stand-ins print kept to be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Juego {
	static StringWriter salida;

	public static string Impreso => salida.ToString();
	public static string Ultima => Impreso.TrimEnd().Split('\n').Last();
	public static int Veces(string texto) => Impreso.Split(texto).Length - 1;
	public static int Cuantos<T>() => Motor.objetos.Count(g => g.activeSelf && g.GetComponent<T>() is T);
	public static T Campo<T>(object o, string campo) => (T)o.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	public static double Angulo(Transform t) => (Math.Atan2(t.right.y, t.right.x) * 180 / Math.PI + 360) % 360;

	public static void Arrancar(string escena, bool borrarDatos = true) {
		Nuevo(borrarDatos);
		Cargar(escena);
	}

	// The static state as at launch, read once before the game first runs; a list or a table starts empty again.
	static Dictionary<FieldInfo, object> inicial;

	public static void Nuevo(bool borrarDatos = true) {
		inicial ??= typeof(ControlNivel).Assembly.GetTypes().Concat(typeof(Motor).Assembly.GetTypes())
			.Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var (f, valor) in inicial) f.SetValue(null, valor is ICollection && !(valor is Array) ? Activator.CreateInstance(valor.GetType()) : valor);
		if (borrarDatos) File.Delete(PlayerPrefs.archivo);
		Console.SetOut(salida = new StringWriter());
		Escenas.Instalar();
	}

	public static void Cargar(string escena) {
		Application.LoadLevel(escena);
		Escenas.Frames(2);
	}
}
