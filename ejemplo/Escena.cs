/*
 * Builds the scene in code: a Runner first, then the game scripts on three objects, then every
 * public field of each script filled by reflection. Valor gives fields typed as
 * ConectandoPHPScript or DatosScript the one shared instance. Fields of a listed UI type, or
 * arrays of one, get a component on an object named after the field. That object is created on
 * first use and kept in objetos, so later fields of the same name share it. Some starting values
 * are then set and the panels hidden, while Awake and Start wait for motor.Begin.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as Unity would load it: the scripts on their objects, and every
/// public UI field on an object of the field's name, shared by the scripts that name it.
/// </summary>
public class Escena {
	public Runner motor;
	public DatosScript datos;
	public LlenarTextosScript llenarTextos;
	public ManejadorBotonesScript botones;
	public ConectandoPHPScript php;
	//objetos de la interfaz por nombre, en el orden en que se crearon
	public Dictionary<string, GameObject> objetos = new Dictionary<string, GameObject>();

	/// <summary>
	/// Matched by exact type, so a field typed as any other component stays null and keeps its
	/// initializer.
	/// </summary>
	static readonly Type[] tiposUI = { typeof(Text), typeof(InputField), typeof(Button), typeof(RectTransform), typeof(Transform) };
	/// <summary>
	/// Length of each UI array field, by field name; every such field must be listed here, or the
	/// lookup throws. For example, nicks gives nicks0, nicks1 and nicks2.
	/// </summary>
	static readonly Dictionary<string, int> tamanos = new Dictionary<string, int> { { "nicks", 3 }, { "comentarios", 3 }, { "nickComentario", 2 }, { "preguntasNuevas", 2 } };
	static readonly string[] paneles = { "parte1", "comentario", "preguntasNew", "parteB", "salir", "menuPreguntas", "calificarPreguntas", "preguntasPropia" };
	static readonly string[] variantes = { "Eng", "Fra", "Ita", "Por", "Rus" };

	/// <summary>
	/// Builds the scene; the engine's Awake and Start come with motor.Begin().
	/// </summary>
	public static Escena Construir()
	{
		Escena escena = new Escena();
		// Must come before any AddComponent: the constructor sets Runner.current, where
		// AddComponent registers each behaviour.
		escena.motor = new Runner();
		GameObject juego = new GameObject("Juego");
		// The order of these AddComponent calls is the order in which the Runner calls Awake,
		// Start and Update.
		escena.datos = juego.AddComponent<DatosScript>();
		escena.llenarTextos = juego.AddComponent<LlenarTextosScript>();
		escena.botones = juego.AddComponent<ManejadorBotonesScript>();
		escena.php = new GameObject("PHP").AddComponent<ConectandoPHPScript>();
		GameObject idiomas = new GameObject("Idiomas");
		MonoBehaviour[] scripts = { escena.datos, escena.llenarTextos, escena.botones, escena.php,
			idiomas.AddComponent<InglesScript>(), idiomas.AddComponent<EspanolScript>(), idiomas.AddComponent<FrancesScript>(),
			idiomas.AddComponent<ItalianoScript>(), idiomas.AddComponent<PortuguesScript>(), idiomas.AddComponent<RusoScript>() };
		foreach (MonoBehaviour script in scripts)
		{
			foreach (FieldInfo campo in script.GetType().GetFields())
			{
				object valor = escena.Valor(campo);
				if (valor != null)
				{
					campo.SetValue(script, valor);
				}
			}
		}
		escena.datos.numeroVotos = 1000;
		escena.botones.btnOkCalificar.interactable = false;
		foreach (GameObject objeto in escena.objetos.Values)
		{
			// Only UI objects made by Componente are in objetos, so Juego, PHP and Idiomas are
			// never hidden here.
			if (Array.IndexOf(paneles, objeto.name) >= 0 || Array.Exists(variantes, v => objeto.name.EndsWith(v)))
			{
				objeto.SetActive(false);
			}
		}
		return escena;
	}

	object Valor(FieldInfo campo)
	{
		Type tipo = campo.FieldType;
		if (tipo == typeof(ConectandoPHPScript))
		{
			return php;
		}
		if (tipo == typeof(DatosScript))
		{
			return datos;
		}
		if (tipo.IsArray && Array.IndexOf(tiposUI, tipo.GetElementType()) >= 0)
		{
			Array lista = Array.CreateInstance(tipo.GetElementType(), tamanos[campo.Name]);
			for (int i = 0; i < lista.Length; i++)
			{
				lista.SetValue(Componente(campo.Name + i, tipo.GetElementType()), i);
			}
			return lista;
		}
		return Array.IndexOf(tiposUI, tipo) >= 0 ? Componente(campo.Name, tipo) : null;
	}

	Component Componente(string nombre, Type tipo)
	{
		// A second field with the same name reuses this object, which is how scripts share one UI
		// element.
		if (!objetos.TryGetValue(nombre, out GameObject objeto))
		{
			objeto = new GameObject(nombre);
			objetos[nombre] = objeto;
		}
		// GetComponent matches subclasses, so a Transform field named like an earlier
		// RectTransform field gets that RectTransform.
		return (Component)(Llamar(objeto, "GetComponent", tipo) ?? Llamar(objeto, "AddComponent", tipo));
	}

	static object Llamar(GameObject objeto, string metodo, Type tipo)
	{
		// The type is known only at run time, so the generic method is closed by reflection;
		// GetMethod by name works because GameObject declares one method of each name.
		return typeof(GameObject).GetMethod(metodo).MakeGenericMethod(tipo).Invoke(objeto, null);
	}
}
