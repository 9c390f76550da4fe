using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part: builds the scene, runs the frames, turns each typed command into a click or
/// into text typed in a field, and prints what changed on the screen.
/// </summary>
public static class Programa {
	static Escena escena;
	static readonly Dictionary<object, string> antes = new Dictionary<object, string>();

	public static void Main()
	{
		escena = Escena.Construir();
		Pantalla(false);
		escena.motor.Begin();
		Cuadros();
		Pantalla(true);
		string linea;
		while (!escena.motor.quit && (linea = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
			{
				Console.WriteLine("> " + linea);
			}
			if (Comando(linea.Trim().Split(' ', 2)))
			{
				Cuadros();
				Pantalla(true);
			}
			else
			{
				Console.WriteLine("Comandos: " + string.Join(", ", Botones().Select(m => m.Name)) + ", BotonPositivoNegativo true|false");
				Console.WriteLine("Escribir: " + string.Join(", ", escena.objetos.Values.Where(o => o.GetComponent<InputField>() != null).Select(o => o.name)) + " seguido del texto");
			}
		}
	}

	static IEnumerable<MethodInfo> Botones()
	{
		return typeof(ManejadorBotonesScript).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.GetParameters().Length == 0);
	}

	/// <summary>A click on a button, or text typed into a field; false when the command is unknown.</summary>
	static bool Comando(string[] partes)
	{
		if (partes[0] == "BotonPositivoNegativo" && partes.Length == 2 && bool.TryParse(partes[1], out bool positivo))
		{
			Button boton = positivo ? escena.botones.btnPositivo : escena.botones.btnNegativo;
			if (boton.interactable)
			{
				escena.botones.BotonPositivoNegativo(positivo);
			}
			return true;
		}
		MethodInfo metodo = Botones().FirstOrDefault(m => m.Name == partes[0]);
		if (metodo != null && partes.Length == 1)
		{
			metodo.Invoke(escena.botones, null);
			return true;
		}
		if (partes.Length == 2 && escena.objetos.TryGetValue(partes[0], out GameObject objeto) && objeto.GetComponent<InputField>() != null)
		{
			objeto.GetComponent<InputField>().text = partes[1];
			return true;
		}
		return false;
	}

	/// <summary>Frames at about 60 a second, enough for a percentage to count up to 100.</summary>
	static void Cuadros()
	{
		for (int i = 0; i < 100 && !escena.motor.quit; i++)
		{
			escena.motor.Frame();
			Thread.Sleep(16);
		}
	}

	/// <summary>Prints each text, panel and button that changed since the last look.</summary>
	static void Pantalla(bool imprimir)
	{
		foreach (GameObject objeto in escena.objetos.Values)
		{
			Cambio(objeto, objeto.name, objeto.activeSelf ? "abierto" : "cerrado", imprimir);
			Text texto = objeto.GetComponent<Text>();
			if (texto != null)
			{
				Cambio(texto, objeto.name, texto.text, imprimir);
			}
			Button boton = objeto.GetComponent<Button>();
			if (boton != null)
			{
				Cambio(boton, objeto.name, boton.interactable ? "activo" : "inactivo", imprimir);
			}
		}
	}

	static void Cambio(object cosa, string nombre, string ahora, bool imprimir)
	{
		if (imprimir && antes[cosa] != ahora)
		{
			Console.WriteLine(nombre + ": " + ahora);
		}
		antes[cosa] = ahora;
	}
}
