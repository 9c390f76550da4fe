/*
 * Sends POST requests from a Unity MonoBehaviour to PHP endpoints, with one endpoint per action
 * and language. The requests load questions, comments and user questions, and post votes, likes,
 * dislikes, comments and new questions. Each public method only starts a coroutine. The coroutine
 * picks a URL from the language flags, builds a WWWForm that always carries the form hash, waits
 * for the request and disposes it. Only the three loading coroutines keep the response: they copy
 * the text into textosOnline and raise a matching flag, which other components poll because no
 * callback is given.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConectandoPHPScript : MonoBehaviour {
	/// <summary>
	/// Receives the raw response text of the three loading requests; it is created in Awake, so it
	/// exists before any coroutine writes to it.
	/// </summary>
	public TextosScript textosOnline;
	/// <summary>
	/// Set to true once question text is stored in textosOnline; nothing in this class sets it back
	/// to false, so a later reload finds it already true.
	/// </summary>
	public bool llenoDatosPreguntas;
	public bool llenoDatosComentarios;
	/// <summary>
	/// Computed once in Awake from Unity's reachability check; nothing in this class refreshes it
	/// afterwards.
	/// </summary>
	public bool conectadoAInternet;
	/// <summary>
	/// Language flags choose the endpoint. The URL builders test them in a fixed order (Spanish,
	/// Portuguese, French, Italian, Russian, then testing), and each one overrides the last, so
	/// when several are set the later flag wins and testing wins over all. With none set, the
	/// English endpoints stay.
	/// </summary>
	public bool portugues;
	public bool frances;
	public bool italiano;
	public bool espanol;
	public bool ruso;
	public bool testing;
	public bool llenoDatosPreguntasUsuarios;

	/// <summary>
	/// The only address kept in a field; cargarPregunta overwrites it, so the language URL chosen
	/// in one call carries into the next.
	/// </summary>
	string conectar_url = "http://quiz.example/ENconectar.php";
	/// <summary>
	/// Sent as myform_hash with every request made by this class.
	/// </summary>
	string hash = "FORM_HASH_PLACEHOLDER";




	void Awake(){
		textosOnline = new TextosScript ();
		// Any reachability other than NotReachable, Wi-Fi or carrier data, counts as connected;
		// this reflects only the device's network state, not whether the server answers.
		conectadoAInternet = Application.internetReachability != NetworkReachability.NotReachable;
	}
	/// <summary>
	/// Callers learn that the load finished only by polling llenoDatosPreguntas.
	/// </summary>
	public void cargarPreguntas(){
		StartCoroutine(cargarPregunta());
	}
	IEnumerator cargarPregunta()
	{
		// Unlike the other coroutines, this writes the field instead of a local; once a flag
		// changes the URL, clearing that flag later does not bring back the English address.
		if (espanol) {
			conectar_url = "http://quiz.example/conectar.php";
		}
		if (portugues) {
			conectar_url = "http://quiz.example/PTconectar.php";
		}
		if (frances) {
			conectar_url = "http://quiz.example/FRconectar.php";
		}
		if (italiano) {
			conectar_url = "http://quiz.example/ITconectar.php";
		}
		if (ruso) {
			conectar_url = "http://quiz.example/RUconectar.php";
		}
		if (testing) {
			conectar_url = "http://quiz.example/ZTESTconectar.php";
		}


		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);

		// Passing a form makes WWW send a POST; yielding it suspends the coroutine until the
		// response or an error arrives.
		WWW download = new WWW(conectar_url, form);
		yield return download;

		// A failed request is only printed and nothing retries.
		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			// The text is stored before the flag is raised, so a poller that sees
			// llenoDatosPreguntas true can read it at once.
			textosOnline.datosPreguntas = download.text;
			llenoDatosPreguntas= true;

			download.Dispose();
		}
	}

	public void ActualizarPreguntaA(int codigo){
		StartCoroutine(AgregarPregunta("A", codigo));
	}
	public void ActualizarPreguntaB(int codigo){
		StartCoroutine(AgregarPregunta("B", codigo));
	}

	/// <summary>
	/// Shared by both vote calls: "A" selects the A endpoints and any other string selects B. The
	/// language is chosen inside each side, then testing replaces either with its test endpoint.
	/// </summary>
	IEnumerator AgregarPregunta(string tipoPregunta, int codigo)
	{
		string pregunta_url;
		if (tipoPregunta == "A") {
			pregunta_url = "http://quiz.example/ENagregarvotopreguntaA.php";
			if (espanol) {
				pregunta_url = "http://quiz.example/agregarvotopreguntaA.php";
			}
			if (portugues) {
				pregunta_url = "http://quiz.example/PTagregarvotopreguntaA.php";
			}
			if (frances) {
				pregunta_url = "http://quiz.example/FRagregarvotopreguntaA.php";
			}
			if (italiano) {
				pregunta_url = "http://quiz.example/ITagregarvotopreguntaA.php";
			}
			if (ruso) {
				pregunta_url = "http://quiz.example/RUagregarvotopreguntaA.php";
			}
		} else {
			pregunta_url = "http://quiz.example/ENagregarvotopreguntaB.php";
			if (espanol) {
				pregunta_url = "http://quiz.example/agregarvotopreguntaB.php";
			}
			if (portugues) {
				pregunta_url = "http://quiz.example/PTagregarvotopreguntaB.php";
			}
			if (frances) {
				pregunta_url = "http://quiz.example/FRagregarvotopreguntaB.php";
			}
			if (italiano) {
				pregunta_url = "http://quiz.example/ITagregarvotopreguntaB.php";
			}
			if (ruso) {
				pregunta_url = "http://quiz.example/RUagregarvotopreguntaB.php";
			}
		}
		if (testing) {
			if (tipoPregunta == "A") {
				pregunta_url = "http://quiz.example/ZTESTagregarvotopreguntaA.php";
			} 
			else {
				pregunta_url = "http://quiz.example/ZTESTagregarvotopreguntaB.php";
			}
		}


		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		// The int overload of AddField sends the number as decimal text.
		form.AddField("codigo", codigo);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		// The response body is ignored; on success the request is only disposed.
		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}

	//Cargar comentarios
	public void BuscarComentarios(string codigo){
		// Here codigo is a string; DatosScript.CargarPreguntasOnline passes the comma-joined list
		// of question codes, which can be empty.
		StartCoroutine(BuscarComentario(codigo));
	}
	IEnumerator BuscarComentario(string codigo)
	{
		string pregunta_url = "http://quiz.example/ENconectarComentarios.php";
		if (espanol) {
			pregunta_url = "http://quiz.example/conectarComentarios.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTconectarComentarios.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRconectarComentarios.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITconectarComentarios.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUconectarComentarios.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTconectarComentarios.php";
		}

		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("codigo", codigo);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			// As with questions, the text is stored before llenoDatosComentarios is raised.
			textosOnline.datosComentarios = download.text;
			llenoDatosComentarios= true;

			download.Dispose();
		}
	}
	//Enviar comentarios
	public void InsertarComentarios(int codigo, string nick, string comentario){
		StartCoroutine(InsertarComentario(codigo, nick, comentario));
	}
	/// <summary>
	/// nick and comentario are sent as given; this method checks neither length nor emptiness.
	/// </summary>
	IEnumerator InsertarComentario(int codigo, string nick, string comentario)
	{
		string pregunta_url = "http://quiz.example/ENinsertarComentarios.php";

		if (espanol) {
			pregunta_url = "http://quiz.example/insertarComentarios.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTinsertarComentarios.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRinsertarComentarios.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITinsertarComentarios.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUinsertarComentarios.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTinsertarComentarios.php";
		}

		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("codigo", codigo);
		form.AddField("nick", nick);
		form.AddField("comentario", comentario);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}



	//Subir preguntas de los usuarios
	public void InsertarPreguntasUsuarios(string pregunta, string pero){
		StartCoroutine(InsertarPreguntaUsuarios(pregunta, pero));
	}
	/// <summary>
	/// pero goes in its own form field beside pregunta; the server reply is discarded.
	/// </summary>
	IEnumerator InsertarPreguntaUsuarios(string pregunta, string pero)
	{
		string pregunta_url = "http://quiz.example/ENinsertarPreguntas.php";
		if (espanol) {
			pregunta_url = "http://quiz.example/insertarPreguntas.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTinsertarPreguntas.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRinsertarPreguntas.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITinsertarPreguntas.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUinsertarPreguntas.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTinsertarPreguntas.php";
		}

		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("pregunta", pregunta);
		form.AddField("pero", pero);


		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}




	public void AgregarPreguntasLike(int codigo){
		StartCoroutine(AgregarPreguntaLike(codigo));
	}
	/// <summary>
	/// Like and dislike differ only in the endpoint name; both send just the hash and the question
	/// code.
	/// </summary>
	IEnumerator AgregarPreguntaLike(int codigo)
	{
		string pregunta_url = "http://quiz.example/ENagregarlikes.php";

		if (espanol) {
			pregunta_url = "http://quiz.example/agregarlikes.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTagregarlikes.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRagregarlikes.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITagregarlikes.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUagregarlikes.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTagregarlikes.php";
		}

		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("codigo", codigo);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}

	public void AgregarPreguntasDisLike(int codigo){
		StartCoroutine(AgregarPreguntaDisLike(codigo));
	}
	IEnumerator AgregarPreguntaDisLike(int codigo)
	{
		string pregunta_url = "http://quiz.example/ENagregardislikes.php";

		if (espanol) {
			pregunta_url = "http://quiz.example/agregardislikes.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTagregardislikes.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRagregardislikes.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITagregardislikes.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUagregardislikes.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTagregardislikes.php";
		}


		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("codigo", codigo);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}








	public void CargarPreguntasUsuario(){
		StartCoroutine(CargarPreguntaUsuario());
	}
	/// <summary>
	/// DatosScript requests this only after the main questions have arrived; on success the text
	/// goes to textosOnline.preguntasUsuarios and llenoDatosPreguntasUsuarios is raised.
	/// </summary>
	IEnumerator CargarPreguntaUsuario()
	{
		string pregunta_url = "http://quiz.example/ENcargarpreguntasusuarios.php";
		if (espanol) {
			pregunta_url = "http://quiz.example/cargarpreguntasusuarios.php";
		}
		if (portugues) {
			pregunta_url = "http://quiz.example/PTcargarpreguntasusuarios.php";
		}
		if (frances) {
			pregunta_url = "http://quiz.example/FRcargarpreguntasusuarios.php";
		}
		if (italiano) {
			pregunta_url = "http://quiz.example/ITcargarpreguntasusuarios.php";
		}
		if (ruso) {
			pregunta_url = "http://quiz.example/RUcargarpreguntasusuarios.php";
		}
		if (testing) {
			pregunta_url = "http://quiz.example/ZTESTcargarpreguntasusuarios.php";
		}

		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			textosOnline.preguntasUsuarios = download.text;
			llenoDatosPreguntasUsuarios= true;

			download.Dispose();
		}
	}





	public void ActualizarPreguntasUsuarioPos(int codigo){
		StartCoroutine(ActualizarPreguntaUsuario("P", codigo));
	}
	public void ActualizarPreguntasUsuarioNeg(int codigo){
		StartCoroutine(ActualizarPreguntaUsuario("N", codigo));
	}

	/// <summary>
	/// "P" selects the positive endpoints and any other string the negative ones; testing again
	/// replaces the language choice last.
	/// </summary>
	IEnumerator ActualizarPreguntaUsuario(string tipoPregunta, int codigo)
	{
		string pregunta_url;
		if (tipoPregunta == "P") {
			pregunta_url = "http://quiz.example/ENagregarpositivopreguntaUsu.php";
			if (espanol) {
				pregunta_url = "http://quiz.example/agregarpositivopreguntaUsu.php";
			}
			if (portugues) {
				pregunta_url = "http://quiz.example/PTagregarpositivopreguntaUsu.php";
			}
			if (frances) {
				pregunta_url = "http://quiz.example/FRagregarpositivopreguntaUsu.php";
			}
			if (italiano) {
				pregunta_url = "http://quiz.example/ITagregarpositivopreguntaUsu.php";
			}
			if (ruso) {
				pregunta_url = "http://quiz.example/RUagregarpositivopreguntaUsu.php";
			}
		} else {
			pregunta_url = "http://quiz.example/ENagregarnegativopreguntaUsu.php";
			if (espanol) {
				pregunta_url = "http://quiz.example/agregarnegativopreguntaUsu.php";
			}
			if (portugues) {
				pregunta_url = "http://quiz.example/PTagregarnegativopreguntaUsu.php";
			}
			if (frances) {
				pregunta_url = "http://quiz.example/FRagregarnegativopreguntaUsu.php";
			}
			if (italiano) {
				pregunta_url = "http://quiz.example/ITagregarnegativopreguntaUsu.php";
			}
			if (ruso) {
				pregunta_url = "http://quiz.example/RUagregarnegativopreguntaUsu.php";
			}
		}
		if (testing) {
			if (tipoPregunta == "P") {
				pregunta_url = "http://quiz.example/ZTESTagregarpositivopreguntaUsu.php";
			} 
			else {
				pregunta_url = "http://quiz.example/ZTESTagregarnegativopreguntaUsu.php";
			}
		}


		WWWForm form = new WWWForm();
		form.AddField("myform_hash", hash);
		form.AddField("codigo", codigo);

		WWW download = new WWW(pregunta_url, form);
		yield return download;

		if(!string.IsNullOrEmpty(download.error)) {
			print( "Error downloading: " + download.error);
			download.Dispose();
		}
		else {
			download.Dispose();
		}
	}

}
