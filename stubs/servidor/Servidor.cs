// Stand-in for the game's server: the PHP endpoints at http://quiz.example/, with the same data for
// every language, in memory, loaded at start from datos.txt (one line each of the conectar.php,
// conectarComentarios.php and cargarpreguntasusuarios.php replies). The game reaches it through the
// proxy setting http_proxy=http://127.0.0.1:PORT; every request prints one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public class Servidor
{
	class Pregunta
	{
		public int codigo;
		public string pregunta1, pregunta2;
		public int votos1, votos2;
	}

	class Comentario
	{
		public string comentario, nick;
		public int codigo;
	}

	static readonly string[] prefijos = { "ZTEST", "EN", "PT", "FR", "IT", "RU" };
	readonly List<Pregunta> preguntas = new List<Pregunta>();
	readonly List<Comentario> comentarios = new List<Comentario>();
	readonly List<Pregunta> preguntasUsuarios = new List<Pregunta>();
	//likes, dislikes y calificaciones por "accion codigo"
	readonly Dictionary<string, int> cuentas = new Dictionary<string, int>();

	public static void Main(string[] args)
	{
		Crear(args).Run();
	}

	/// <summary>The server, with "--urls http://127.0.0.1:PORT" among the args.</summary>
	public static WebApplication Crear(string[] args)
	{
		var builder = WebApplication.CreateBuilder(args);
		builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
		var app = builder.Build();
		var servidor = new Servidor(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "datos.txt")));
		app.MapPost("/{archivo}.php", async (string archivo, HttpRequest request) => {
			IFormCollection form = await request.ReadFormAsync();
			lock (servidor)
			{
				return servidor.Atender(archivo, form);
			}
		});
		return app;
	}

	Servidor(string[] lineas)
	{
		foreach (string[] dato in Registros(lineas[0], ';'))
		{
			preguntas.Add(new Pregunta { codigo = int.Parse(dato[0]), pregunta1 = dato[1], pregunta2 = dato[2], votos1 = int.Parse(dato[3]), votos2 = int.Parse(dato[4]) });
		}
		foreach (string[] dato in Registros(lineas[1], ';'))
		{
			comentarios.Add(new Comentario { comentario = dato[0], nick = dato[1], codigo = int.Parse(dato[2]) });
		}
		foreach (string[] dato in Registros(lineas[2], '*'))
		{
			preguntasUsuarios.Add(new Pregunta { codigo = int.Parse(dato[0]), pregunta1 = dato[1], pregunta2 = dato[2] });
		}
	}

	static IEnumerable<string[]> Registros(string linea, char separador)
	{
		return linea.Split(separador, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split('+'));
	}

	IResult Atender(string archivo, IFormCollection form)
	{
		string accion = archivo;
		string prefijo = prefijos.FirstOrDefault(p => archivo.StartsWith(p));
		if (prefijo != null)
		{
			accion = archivo.Substring(prefijo.Length);
		}
		int.TryParse(form["codigo"], out int codigo);
		Pregunta pregunta = preguntas.FirstOrDefault(p => p.codigo == codigo);
		string respuesta = string.Empty;
		string cambio = string.Empty;
		switch (accion)
		{
			case "conectar":
				respuesta = string.Concat(preguntas.Select(p => p.codigo + "+" + p.pregunta1 + "+" + p.pregunta2 + "+" + p.votos1 + "+" + p.votos2 + ";"));
				break;
			case "conectarComentarios":
				string[] codigos = form["codigo"].ToString().Split(',');
				respuesta = string.Concat(codigos.SelectMany(c => comentarios.Where(x => x.codigo.ToString() == c.Trim())).Select(x => x.comentario + "+" + x.nick + "+" + x.codigo + ";"));
				break;
			case "cargarpreguntasusuarios":
				respuesta = string.Concat(preguntasUsuarios.Select(p => p.codigo + "+" + p.pregunta1 + "+" + p.pregunta2 + "*"));
				break;
			case "agregarvotopreguntaA":
			case "agregarvotopreguntaB":
				if (pregunta == null)
				{
					cambio = "la pregunta " + codigo + " no existe";
				}
				else if (accion.EndsWith("A"))
				{
					cambio = "votos1 de " + codigo + " = " + ++pregunta.votos1;
				}
				else
				{
					cambio = "votos2 de " + codigo + " = " + ++pregunta.votos2;
				}
				break;
			case "insertarComentarios":
				comentarios.Add(new Comentario { codigo = codigo, nick = form["nick"], comentario = form["comentario"] });
				cambio = "comentarios de " + codigo + " = " + comentarios.Count(c => c.codigo == codigo);
				break;
			case "insertarPreguntas":
				int nuevo = preguntasUsuarios.Count == 0 ? 1 : preguntasUsuarios.Max(p => p.codigo) + 1;
				preguntasUsuarios.Add(new Pregunta { codigo = nuevo, pregunta1 = form["pregunta"], pregunta2 = form["pero"] });
				cambio = "pregunta de usuario " + nuevo;
				break;
			case "agregarlikes":
			case "agregardislikes":
			case "agregarpositivopreguntaUsu":
			case "agregarnegativopreguntaUsu":
				string clave = accion + " " + codigo;
				cuentas[clave] = cuentas.GetValueOrDefault(clave) + 1;
				cambio = clave + " = " + cuentas[clave];
				break;
			default:
				Console.WriteLine(archivo + ".php: no existe (404)");
				return Results.NotFound();
		}
		string campos = string.Join(" ", form.Where(c => c.Key != "myform_hash").Select(c => c.Key + "=" + c.Value));
		Console.WriteLine((archivo + ".php " + campos).Trim() + (cambio == string.Empty ? string.Empty : " -> " + cambio));
		return Results.Text(respuesta);
	}
}
