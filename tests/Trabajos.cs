/*
 * Drives the game scene through the helpers of PruebaDeJuego, with one Fact per job: language
 * choice, offline and online questions, voting, likes, comments, rating and writing user
 * questions, quitting and promotion links. Each test starts the game with Jugar, presses buttons
 * on escena.botones, advances frames with Cuadros or polls with Esperar, then checks shown texts,
 * open panels and what the test server logs or returns from Pedir. Checks on the server log take a
 * Marca before acting and read only Desde that mark. Sharing the xUnit collection "juego" keeps
 * these tests from running in parallel with each other.
 */
using System.Linq;
using Xunit;

/// <summary>One short test for each job of the game, as the example joins the scripts.</summary>
[Collection("juego")]
public class Trabajos : PruebaDeJuego
{
	[Fact]
	public void IdiomaAlInicio()
	{
		// The mark is taken before Jugar, so the connection request made at start-up falls inside
		// Desde(marca).
		int marca = ServidorDePrueba.Marca();
		Jugar("fr-FR");
		Assert.Equal("As-tu une question intéressante?", Texto("txtTitulo"));
		Assert.True(Abierto("adFra"));
		Assert.False(Abierto("ad"));
		Assert.Equal("Pouvoir voler", Texto("pregunta1"));
		// The log is split into trimmed lines, so one line must equal the French connection script
		// name exactly.
		Assert.Contains("FRconectar.php", ServidorDePrueba.Desde(marca).Split('\n').Select(l => l.Trim()));
	}

	[Fact]
	public void PreguntasOffline()
	{
		Jugar(numpregunta: 1, enLinea: false);
		Assert.Equal("Live by the beach", Texto("pregunta1"));
		Assert.Equal("Live in the mountains", Texto("pregunta2"));
		// Count texts begin with the number followed by a space, so only the first word is parsed.
		int numero1 = int.Parse(Texto("numero1").Split(' ')[0]);
		int votos = numero1 + int.Parse(Texto("numero2").Split(' ')[0]);
		Assert.InRange(votos, 800, 999);
		// The first answer holds 55 percent of the total, truncated: 900 votes give 495.
		Assert.Equal((int)(votos * 0.55f), numero1);
		ComentariosOffline(1);
		// Finishing the comments of question 1 offline moves the stored counter on to 2.
		Assert.Equal(2, UnityEngine.PlayerPrefs.GetInt("numpregunta"));
	}

	[Fact]
	public void PreguntasOnline()
	{
		Jugar();
		string preguntas = Pedir("ENconectar.php");
		int anterior = 0;
		// Each of eight likes must show a new code, and the shown question must appear in the
		// listing as code+question1+question2+count1+count2 followed by ';'.
		for (int i = 0; i < 8; i++)
		{
			escena.botones.Likes();
			Cuadros(1);
			int codigo = escena.llenarTextos.codigoPreguntaOnline;
			Assert.NotEqual(anterior, codigo);
			Assert.Contains(codigo + "+" + Texto("pregunta1") + "+" + Texto("pregunta2") + "+" + Texto("numero1").Split(' ')[0] + "+" + Texto("numero2").Split(' ')[0] + ";", preguntas);
			anterior = codigo;
		}
		string comentarios = Pedir("ENconectarComentarios.php", "codigo=4");
		// Waiting for question 4 and a filled third nick ensures all three comment slots are
		// loaded before they are read.
		SiguienteOnline(() => escena.llenarTextos.codigoPreguntaOnline == 4 && Texto("nicks2") != "");
		string[] vistos = Enumerable.Range(0, 3).Select(i => Texto("comentarios" + i) + "+" + Texto("nicks" + i) + "+4;").ToArray();
		// The three shown comments must be different entries of the listing for code 4.
		Assert.Equal(3, vistos.Distinct().Count());
		Assert.All(vistos, c => Assert.Contains(c, comentarios));
	}

	[Fact]
	public void Votar()
	{
		Jugar();
		SiguienteOnline(() => escena.llenarTextos.codigoPreguntaOnline != 0);
		int codigo = escena.llenarTextos.codigoPreguntaOnline;
		int[] antes = Votos(codigo);
		escena.botones.BotonAzul();
		Cuadros(100);
		Assert.True(Abierto("parte1"));
		// Percentages shown after the vote must match the loaded data for the same code.
		PreguntasScript pregunta = escena.datos.datosOnLine.First(p => p.codigo == codigo);
		Assert.Equal(pregunta.porcentaje1 + "%", Texto("porcentaje1"));
		Assert.Equal(pregunta.porcentaje2 + "%", Texto("porcentaje2"));
		Esperar(() => Votos(codigo)[0] == antes[0] + 1);
		escena.botones.BotonRojo();
		Esperar(() => Votos(codigo)[1] == antes[1] + 1);
		// The red vote must not also add a second blue vote.
		Assert.Equal(antes[0] + 1, Votos(codigo)[0]);
	}

	[Fact]
	public void LikesYDislikes()
	{
		Jugar();
		SiguienteOnline(() => escena.llenarTextos.codigoPreguntaOnline != 0);
		escena.botones.BotonAzul();
		foreach (string accion in new[] { "agregarlikes", "agregardislikes" })
		{
			int codigo = escena.llenarTextos.codigoPreguntaOnline;
			int marca = ServidorDePrueba.Marca();
			if (accion == "agregarlikes")
			{
				escena.botones.Likes();
			}
			else
			{
				escena.botones.Dislikes();
			}
			Cuadros(1);
			Assert.False(Abierto("parte1"));
			Assert.NotEqual(codigo, escena.llenarTextos.codigoPreguntaOnline);
			// The trailing space keeps code 1 from matching a log entry for code 12.
			Esperar(() => ServidorDePrueba.Desde(marca).Contains("EN" + accion + ".php codigo=" + codigo + " "));
		}
	}

	[Fact]
	public void PanelDeComentarios()
	{
		Jugar(enLinea: false);
		escena.botones.MostrarComentarios();
		Assert.True(Abierto("parteB"));
		escena.botones.CerrarComentarios();
		Assert.False(Abierto("parteB"));
	}

	[Fact]
	public void EscribirComentario()
	{
		Jugar();
		SiguienteOnline(() => escena.llenarTextos.codigoPreguntaOnline != 0);
		int codigo = escena.llenarTextos.codigoPreguntaOnline;
		escena.botones.Comentario();
		Assert.True(Abierto("comentario"));
		Escribir("nickHecho", "Pe+pe");
		Escribir("comentarioHecho", "Hola;mundo");
		escena.botones.ComentarioOK();
		Assert.False(Abierto("comentario"));
		Assert.Equal("Pe+pe", Texto("nickComentario0"));
		Assert.Equal("Hola;mundo", Texto("nickComentario1"));
		Assert.Equal("", escena.botones.nickHecho.text + escena.botones.comentarioHecho.text);
		// The listing is expected to store '+' in the nick as a space and ';' in the text as ':'.
		Esperar(() => Pedir("ENconectarComentarios.php", "codigo=" + codigo).Contains("Hola:mundo+Pe pe+" + codigo + ";"));

		escena.botones.Comentario();
		Escribir("nickHecho", "Otro");
		escena.botones.ComentarioCancelar();
		Assert.False(Abierto("comentario"));
		Assert.Equal("", escena.botones.nickHecho.text);
	}

	[Fact]
	public void CalificarPreguntas()
	{
		Jugar();
		// Entries end with '*', so "a*b*" splits into three parts and gives 2.
		int total = Pedir("ENcargarpreguntasusuarios.php").Split('*').Length - 1;
		escena.botones.AbrirPreguntaPropia();
		Assert.True(Abierto("preguntasPropia"));
		Assert.Equal(escena.datos.datosPregUsuarios[0].pregunta1, Texto("pregunta1Calificar"));
		escena.botones.AbrirCalificarPregunta();
		Assert.True(Abierto("calificarPreguntas"));
		Assert.False(Abierto("preguntasPropia"));
		for (int i = 0; i < System.Math.Min(7, total); i++)
		{
			Assert.False(escena.botones.btnOkCalificar.interactable);
			int codigo = escena.llenarTextos.codigoPreguntaCalificar;
			int marca = ServidorDePrueba.Marca();
			// Even rounds rate positive and odd rounds negative; with total 3 the pattern is
			// positive, negative, positive.
			escena.botones.BotonPositivoNegativo(i % 2 == 0);
			Esperar(() => ServidorDePrueba.Desde(marca).Contains("ENagregar" + (i % 2 == 0 ? "positivo" : "negativo") + "preguntaUsu.php codigo=" + codigo + " "));
		}
		Assert.Equal(System.Math.Min(7, total).ToString(), Texto("numPreguntaCalificar"));
		Assert.True(escena.botones.btnOkCalificar.interactable);
		// Once the round is done, OK is enabled and both rating buttons are disabled.
		Assert.False(escena.botones.btnPositivo.interactable || escena.botones.btnNegativo.interactable);

		//la ronda siguiente empieza otra vez por la primera pregunta
		escena.botones.AgregarPreguntasOK();
		Esperar(() => escena.datos.cargoPreguntasUsuarios);
		escena.botones.AbrirPreguntaPropia();
		Assert.Equal(escena.datos.datosPregUsuarios[0].pregunta1, Texto("pregunta1Calificar"));
	}

	[Fact]
	public void EscribirPregunta()
	{
		Jugar();
		// One rating is given first, so the counter must drop back to 0 after OK.
		escena.botones.BotonPositivoNegativo(true);
		Escribir("preguntasNuevas0", "hola+MUNDO;ya");
		Escribir("preguntasNuevas1", "éL*gato");
		escena.botones.AgregarPreguntasOK();
		Assert.False(escena.php.llenoDatosPreguntasUsuarios);
		Assert.Equal("0", Texto("numPreguntaCalificar"));
		Assert.True(escena.botones.btnPositivo.interactable);
		Assert.False(escena.botones.btnOkCalificar.interactable);
		Assert.Equal("", escena.botones.preguntasNuevas[0].text + escena.botones.preguntasNuevas[1].text);
		// Stored form is expected with the first letter upper case and the rest lower, '+' and '*'
		// turned to spaces and ';' to ':'.
		Esperar(() => escena.php.llenoDatosPreguntasUsuarios && Pedir("ENcargarpreguntasusuarios.php").Contains("+Hola mundo:ya+Él gato*"));

		int marca = ServidorDePrueba.Marca();
		Escribir("preguntasNuevas0", "Otra");
		escena.botones.agregarPreguntasCancelar();
		Assert.Equal("", escena.botones.preguntasNuevas[0].text);
		Cuadros(10);
		// Cancelling must send no insert request, even after ten frames.
		Assert.DoesNotContain("insertarPreguntas", ServidorDePrueba.Desde(marca));
	}

	[Fact]
	public void Salir()
	{
		Jugar(enLinea: false);
		escena.botones.Cerrar();
		Assert.True(Abierto("salir"));
		escena.botones.CerrarCancelar();
		Assert.False(Abierto("salir"));
		// quit stays false after Cancel and turns true only after OK.
		Assert.False(escena.motor.quit);
		escena.botones.CerrarOK();
		Assert.True(escena.motor.quit);
	}

	[Fact]
	public void EnlacesDePromocion()
	{
		Jugar(enLinea: false);
		int marca = ServidorDePrueba.Marca();
		escena.botones.PresionoAD();
		escena.botones.PresionoAD2();
		escena.botones.PresionoAD3();
		// Takes the last character of each promotion line; the expected order 1, 2, 3 matches the
		// order of the presses.
		Assert.Equal(new[] { "1", "2", "3" }, ServidorDePrueba.Desde(marca).Split('\n').Where(l => l.StartsWith("OpenURL: market://details?id=com.example.promo")).Select(l => l.Trim()[^1..]));
	}
}
