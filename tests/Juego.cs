using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The server stand-in on a loopback port for the whole run, the proxy pointed at it, and what it
/// prints (and the game's OpenURL) kept for the tests to read.
/// </summary>
public class ServidorDePrueba : IDisposable
{
	public static StringWriter salida = new StringWriter();
	static TextWriter escritor = TextWriter.Synchronized(salida);
	WebApplication app;

	public ServidorDePrueba()
	{
		Console.SetOut(escritor);
		app = Servidor.Crear(new[] { "--urls", "http://127.0.0.1:0" });
		app.StartAsync().Wait();
		HttpClient.DefaultProxy = new WebProxy(app.Urls.First());
	}

	public void Dispose()
	{
		app.StopAsync().Wait();
	}

	public static int Marca()
	{
		lock (escritor)
		{
			return salida.GetStringBuilder().Length;
		}
	}

	public static string Desde(int marca)
	{
		lock (escritor)
		{
			return salida.ToString().Substring(marca);
		}
	}
}

[CollectionDefinition("juego")]
public class ColeccionJuego : ICollectionFixture<ServidorDePrueba>
{
}

/// <summary>The scene as the example builds it, run frame by frame.</summary>
public abstract class PruebaDeJuego
{
	protected Escena escena;

	/// <summary>Starts the game; preparar runs after Awake and Start, before the first frame.</summary>
	protected void Jugar(string cultura = "en-US", int numpregunta = 0, bool enLinea = true, Action preparar = null)
	{
		CultureInfo.CurrentCulture = new CultureInfo(cultura);
		PlayerPrefs.SetInt("numpregunta", numpregunta);
		escena = Escena.Construir();
		escena.motor.Begin();
		escena.php.conectadoAInternet &= enLinea;
		preparar?.Invoke();
		escena.motor.Frame();
		if (enLinea)
		{
			Esperar(() => escena.php.llenoDatosComentarios && escena.datos.datosPregUsuarios != null);
		}
	}

	protected void Esperar(Func<bool> hasta)
	{
		for (int i = 0; i < 500 && !hasta(); i++)
		{
			escena.motor.Frame();
			Thread.Sleep(10);
		}
		Assert.True(hasta());
	}

	protected void Cuadros(int cuantos)
	{
		for (int i = 0; i < cuantos; i++)
		{
			escena.motor.Frame();
		}
	}

	protected string Texto(string nombre)
	{
		return escena.objetos[nombre].GetComponent<Text>().text;
	}

	protected bool Abierto(string nombre)
	{
		return escena.objetos[nombre].activeSelf;
	}

	protected void Escribir(string campo, string texto)
	{
		escena.objetos[campo].GetComponent<InputField>().text = texto;
	}

	/// <summary>Likes until an online question with comments on screen passes the test.</summary>
	protected void SiguienteOnline(Func<bool> hasta)
	{
		for (int i = 0; i < 200 && !hasta(); i++)
		{
			escena.botones.Likes();
			Cuadros(1);
			Thread.Sleep(5);
		}
		Assert.True(hasta());
	}

	/// <summary>The three offline comments on screen: different, each a "nick-texto" of the question.</summary>
	protected void ComentariosOffline(int pregunta)
	{
		string[] todos = new TextosScript().ENdatosComentarios.Split(';')[pregunta].Split('+');
		string[] vistos = Enumerable.Range(0, 3).Select(i => Texto("nicks" + i) + "-" + Texto("comentarios" + i)).ToArray();
		Assert.Equal(3, vistos.Distinct().Count());
		Assert.All(vistos, c => Assert.Contains(c, todos));
	}

	/// <summary>A reply of the server stand-in, through the proxy.</summary>
	protected static string Pedir(string archivo, string campos = "")
	{
		using var cliente = new HttpClient();
		var contenido = new StringContent("myform_hash=x&" + campos, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
		return cliente.PostAsync("http://quiz.example/" + archivo, contenido).Result.Content.ReadAsStringAsync().Result;
	}

	/// <summary>The votes the server holds for a question: {votos1, votos2}.</summary>
	protected static int[] Votos(int codigo)
	{
		string[] dato = Pedir("ENconectar.php").Split(';').First(r => r.StartsWith(codigo + "+")).Split('+');
		return new[] { int.Parse(dato[3]), int.Parse(dato[4]) };
	}
}
