/*
 * Builds the quiz question list for a Unity scene. At start it parses bundled, language-specific
 * text into datosOffLine, then while running it polls ConectandoPHPScript for server data. Update
 * works as a small state machine: once online it requests questions once, and when they arrive it
 * parses them into datosOnLine and requests comments and user questions. When the user questions
 * arrive it parses them into datosPregUsuarios. Records are separated by ';' (or '*' for user
 * questions) and fields by '+'.
 */
using UnityEngine;

public class DatosScript : MonoBehaviour {
	private string datosPreguntas1;
	private string datosPreguntas2;
	private string datosComentarios; 
	public PreguntasScript[] datosOffLine;
	public PreguntasScript[] datosOnLine;
	/// <summary>
	/// Starts true so the user-question step stays idle until Update has sent that request and
	/// cleared this flag.
	/// </summary>
	public bool cargoPreguntasUsuarios = true;
	/// <summary>
	/// Upper bound for the random offline vote totals, which fall in the 20% range just below it.
	/// </summary>
	public int numeroVotos;
	public ConectandoPHPScript php;
	private bool cargoDatosServer;
	private bool inicio;
	private TextosScript textos;
	public bool portugues;
	public bool frances;
	public bool italiano;
	public bool ingles;
	public bool ruso;
	public bool espanol;


	public PreguntasScript[] datosPregUsuarios;

	// Use this for initialization
	void Start () {
		// English text is the default; each language flag that is set then overrides it, with
		// later checks winning.
		textos = ScriptableObject.CreateInstance("TextosScript") as TextosScript;
		datosPreguntas1 =  textos.ENdatosPreguntas1;
		datosPreguntas2 =  textos.ENdatosPreguntas2;
		datosComentarios= textos.ENdatosComentarios;
	

		if (espanol) {
			datosPreguntas1 =  textos.datosPreguntas1;
			datosPreguntas2 =  textos.datosPreguntas2;
			datosComentarios= textos.datosComentarios;
		}
		if (portugues) {
			datosPreguntas1 =  textos.PTdatosPreguntas1;
			datosPreguntas2 =  textos.PTdatosPreguntas2;
			datosComentarios= textos.PTdatosComentarios;
		}
		if (frances) {
			datosPreguntas1 =  textos.FRdatosPreguntas1;
			datosPreguntas2 =  textos.FRdatosPreguntas2;
			datosComentarios= textos.FRdatosComentarios;
		}
		if (italiano) {
			datosPreguntas1 =  textos.ITdatosPreguntas1;
			datosPreguntas2 =  textos.ITdatosPreguntas2;
			datosComentarios= textos.ITdatosComentarios;
		}
		if (ruso) {
			datosPreguntas1 =  textos.RUdatosPreguntas1;
			datosPreguntas2 =  textos.RUdatosPreguntas2;
			datosComentarios= textos.RUdatosComentarios;
		}




		CargarPreguntasOffLine ();
	
	}
	// Update is called once per frame
	void Update () {
		// inicio limits the question request to one call; while offline, the check repeats every
		// frame until conectadoAInternet is true.
		if (!inicio) {
			if (php.conectadoAInternet) {
				php.cargarPreguntas ();
				inicio = true;
			}
		}
		// cargoDatosServer makes this block run once; clearing cargoPreguntasUsuarios here arms
		// the next step only after the user-question request has been sent.
		if (!cargoDatosServer && php.llenoDatosPreguntas) {
			CargarPreguntasOnline ();
			php.CargarPreguntasUsuario();
			cargoPreguntasUsuarios = false;
			cargoDatosServer = true;
		}
		if (!cargoPreguntasUsuarios && php.llenoDatosPreguntasUsuarios) {
			CargarPreguntasUsuarios ();
			cargoPreguntasUsuarios = true;
		}
	
	}
	public void CargarPreguntasOffLine(){
		// Both question texts and the comments need at least as many ';' entries as preguntas1,
		// and each entry needs the fields read below, or indexing or int.Parse throws.
		string[] preguntas1 = datosPreguntas1.Split (';');
		string[] preguntas2 = datosPreguntas2.Split (';');
		string[] comentarios = datosComentarios.Split (';');

		datosOffLine = new PreguntasScript[preguntas1.Length];
		for (int i = 0; i < preguntas1.Length; i++) {
			// Random.Range with ints excludes the maximum, so with numeroVotos 1000 votos is 800
			// to 999.
			int votos = Random.Range (numeroVotos - (int)(numeroVotos*0.2f), numeroVotos);
			string[] dato = preguntas1[i].Split ('+');
			datosOffLine [i] = ScriptableObject.CreateInstance("PreguntasScript") as PreguntasScript;
			datosOffLine [i].codigo = int.Parse (dato [0]);
			datosOffLine [i].pregunta1 = dato [1];
			datosOffLine [i].porcentaje1 = int.Parse (dato [2]);
			// This takes a truncated share of the random total, and numeros2 takes the rest so
			// both add up to votos; e.g. votos 900 and 37% give 333 and 567.
			datosOffLine [i].numeros1 = (int)(votos *(datosOffLine [i].porcentaje1/100f));
			string[] dato2 = preguntas2[i].Split ('+');
			// The first field of the second entry is not read; the code comes from the first text
			// only.
			datosOffLine [i].pregunta2 = dato2 [1];
			datosOffLine [i].porcentaje2 = int.Parse (dato2 [2]);
			datosOffLine [i].numeros2 = votos-datosOffLine [i].numeros1;
			string[] comentario = comentarios [i].Split ('+');
			datosOffLine [i].comentarios = comentario;
		}


	}
	public void CargarPreguntasOnline(){
		Debug.Log ("Cargado");
		string[] preguntas = php.textosOnline.datosPreguntas.Split (';');
		string codigos = string.Empty;
		// Length-1 skips the element after the final ';', so the response is expected to end with
		// ';'.
		datosOnLine = new PreguntasScript[preguntas.Length-1];
		for (int i = 0; i < preguntas.Length-1; i++) {
			string [] dato = preguntas[i].Split ('+');
			datosOnLine [i] = ScriptableObject.CreateInstance("PreguntasScript") as PreguntasScript;
			datosOnLine [i].codigo = int.Parse (dato [0]);
			datosOnLine [i].pregunta1 = dato [1];
			datosOnLine [i].pregunta2 = dato [2];

			int totalVotos =  int.Parse(dato [3]) + int.Parse (dato [4]);
			// This adds 1 to offset truncation. For example, 2 and 1 votes give 66+1=67 and 33. If
			// both counts are 0, both percentages are 0.
			datosOnLine [i].porcentaje1 = totalVotos == 0 ? 0 : (int)(((float)int.Parse(dato[3]) / totalVotos) * 100f) + 1;
			datosOnLine [i].numeros1 = int.Parse (dato [3]);
			datosOnLine [i].porcentaje2 = totalVotos == 0 ? 0 : (int)(((float)int.Parse(dato[4]) / totalVotos)*100f);

			// Removes the added 1 when the sum goes past 100: 1 and 1 votes give 51 and 50, and 51
			// becomes 50; 1 and 0 give 101 and 0, and 101 becomes 100.
			if ( datosOnLine [i].porcentaje1 +  datosOnLine [i].porcentaje2 > 100) {
				datosOnLine [i].porcentaje1 = datosOnLine [i].porcentaje1 - 1;
			}
			datosOnLine [i].numeros2 = int.Parse (dato [4]);
			codigos = codigos + datosOnLine [i].codigo + ",";
		}
		// Drops the trailing comma, so "4,7," becomes "4,7"; with no records the empty string is
		// sent.
		if (codigos.Length > 0) {
			codigos = codigos.Substring (0, codigos.Length-1);
		}
		php.BuscarComentarios (codigos);
	}




	public void CargarPreguntasUsuarios(){
		// Uses the same trailing-element rule as the online list but splits on '*'; only the code
		// and the two texts are read, so no votes or percentages are set.
		string[] preguntas = php.textosOnline.preguntasUsuarios.Split ('*');

		datosPregUsuarios = new PreguntasScript[preguntas.Length-1];
		for (int i = 0; i < preguntas.Length-1; i++) {
			string [] dato = preguntas[i].Split ('+');
			datosPregUsuarios [i] = ScriptableObject.CreateInstance("PreguntasScript") as PreguntasScript;
			datosPregUsuarios [i].codigo = int.Parse (dato [0]);
			datosPregUsuarios [i].pregunta1 = dato [1];
			datosPregUsuarios [i].pregunta2 = dato [2];
			
		}
	}



}
