using System.Linq;
using Xunit;

/// <summary>The rules the jobs rest on, each path once.</summary>
[Collection("juego")]
public class Reglas : PruebaDeJuego
{
	/// <summary>
	/// The language flags choose the endpoint prefix. testing wins even with every other flag set.
	/// espanol alone gives no prefix, frances with espanol gives FR, and no flag gives EN.
	/// </summary>
	[Theory]
	[InlineData(false, false, false, false, "EN")]
	[InlineData(true, false, false, false, "")]
	[InlineData(true, true, false, false, "FR")]
	[InlineData(true, true, true, true, "ZTEST")]
	public void EndpointPorIdioma(bool espanol, bool frances, bool ruso, bool testing, string prefijo)
	{
		int marca = ServidorDePrueba.Marca();
		// Flags are set after Awake and Start but before the first frame, when the requests are
		// made.
		Jugar(preparar: () => {
			escena.php.espanol = espanol;
			escena.php.frances = frances;
			escena.php.ruso = ruso;
			escena.php.testing = testing;
		});
		// Each request prints one line; Trim drops the '\r' left by Split on '\n'.
		string[] lineas = ServidorDePrueba.Desde(marca).Split('\n').Select(l => l.Trim()).ToArray();
		Assert.Contains(prefijo + "conectar.php", lineas);
		Assert.Contains(prefijo + "cargarpreguntasusuarios.php", lineas);
		Assert.Contains(lineas, l => l.StartsWith(prefijo + "conectarComentarios.php codigo="));
	}

	[Fact]
	public void PorcentajesOnline()
	{
		Jugar(enLinea: false);
		// Votes 2 and 1 give 67 and 33 (66.67 rounded), 1 and 1 give 50 and 50, and 0 and 0 give 0
		// and 0 with no division failure.
		escena.php.textosOnline.datosPreguntas = "1+a+b+2+1;2+c+d+1+1;3+e+f+0+0;";
		escena.datos.CargarPreguntasOnline();
		Assert.Equal(new[] { 67, 33, 50, 50, 0, 0 }, escena.datos.datosOnLine.SelectMany(p => new[] { p.porcentaje1, p.porcentaje2 }));
	}

	[Fact]
	public void UnaSolaPreguntaOnline()
	{
		//con una sola pregunta en el servidor, la siguiente es otra vez esa
		Jugar(enLinea: false, preparar: () => {
			escena.php.textosOnline.datosPreguntas = "1+a+b+0+0;";
			escena.php.llenoDatosPreguntas = true;
		});
		Esperar(() => escena.php.llenoDatosComentarios);
		// The 5-second wait fails the test if asking for the next question loops forever when
		// there is only one.
		Assert.True(System.Threading.Tasks.Task.Run(() => {
			escena.botones.Likes();
			Cuadros(1);
			escena.botones.Likes();
			Cuadros(1);
		}).Wait(5000));
		Assert.Equal(1, escena.llenarTextos.codigoPreguntaOnline);
	}

	[Fact]
	public void VueltaAlPrincipioOffline()
	{
		//guardado al final, como al cerrar tras la ultima pregunta; cada vez tres comentarios distintos
		Jugar(numpregunta: 3, enLinea: false);
		string[] preguntas = { "Be able to fly", "Live by the beach", "Read the book" };
		// Starting from numpregunta 3 shows the first question, then the list wraps every three
		// likes. After 30 likes the screen is back on the first question and the saved value is 1.
		for (int i = 0; i < 30; i++)
		{
			Assert.Equal(preguntas[i % 3], Texto("pregunta1"));
			ComentariosOffline(i % 3);
			escena.botones.Likes();
			Cuadros(1);
		}
		Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("numpregunta"));
	}

	[Theory]
	[InlineData(false, "Nick", "Texto")]
	[InlineData(true, "", "Texto")]
	[InlineData(true, "Nick", "")]
	public void SinEnvio(bool enLinea, string nick, string comentario)
	{
		Jugar(enLinea: enLinea);
		// Offline the condition holds at once, so no likes are made.
		SiguienteOnline(() => escena.llenarTextos.codigoPreguntaOnline != 0 || !enLinea);
		int marca = ServidorDePrueba.Marca();
		Escribir("nickHecho", nick);
		Escribir("comentarioHecho", comentario);
		// A missing nick or comment, or being offline, must send no insertarComentarios. BotonAzul
		// still votes A when online.
		escena.botones.ComentarioOK();
		escena.botones.BotonAzul();
		if (enLinea)
		{
			Esperar(() => ServidorDePrueba.Desde(marca).Contains("agregarvotopreguntaA"));
		}
		// Gives a late insertarComentarios request time to reach the server before the check.
		System.Threading.Thread.Sleep(200);
		Assert.DoesNotContain("insertarComentarios", ServidorDePrueba.Desde(marca));
		Assert.Equal(enLinea, ServidorDePrueba.Desde(marca).Contains("agregarvotopregunta"));
	}

	/// <summary>
	/// Eight user questions need seven positive clicks before OK enables; with none loaded, one
	/// click does.
	/// </summary>
	[Theory]
	[InlineData(8, 7)]
	[InlineData(0, 1)]
	public void DesbloqueoDeCalificar(int preguntas, int clics)
	{
		Jugar(enLinea: false);
		if (preguntas > 0)
		{
			escena.php.textosOnline.preguntasUsuarios = string.Concat(Enumerable.Range(1, preguntas).Select(i => i + "+a+b*"));
			escena.php.llenoDatosPreguntasUsuarios = true;
			escena.datos.CargarPreguntasUsuarios();
		}
		escena.botones.AbrirPreguntaPropia();
		int hechos = 0;
		// The cap of 20 ends the loop if the button never enables; hechos is then 20 and the
		// assertion fails.
		while (!escena.botones.btnOkCalificar.interactable && hechos < 20)
		{
			escena.botones.BotonPositivoNegativo(true);
			hechos++;
		}
		Assert.Equal(clics, hechos);
	}
}
