/*
 * Applies English UI text during Awake for every device language except Spanish, Catalan, Italian,
 * French and Portuguese, so Russian and any unlisted language get English text here; testing
 * forces English. It swaps the generic ad panels for English ones but sets no language flags.
 * ConectandoPHPScript and DatosScript already fall back to English endpoints and offline data when
 * no flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class InglesScript : MonoBehaviour {
	public ConectandoPHPScript PHP;
	public DatosScript datos;
	public Text imgCirculo;
	public Text btnComparacion;
	public Text btnComentarios;
	public Text txtComentarios;
	public Text txtTitulo;
	public Text txtPolitica;
	public Text txtComparacion1;
	public Text txtComparacion2;
	public Text ifdComparacion1;
	public Text ifdComparacion2;
	public Text ifdNick;
	public Text ifdComentario;
	public Text txtSalir;
	public Text txtConexion;
	public Text btnComprobar;
	public RectTransform ad;
	public RectTransform adEng;
	public RectTransform adGrande;
	public RectTransform adGrandeEng;
	public RectTransform adGrande2;
	public RectTransform adGrande2Eng;
	public Text btnCancelar;
	public Text txtComentarioTitulo;
	public Text txtComentario;
	public Text btnComentario;
	public Text btnCancelarPregunta;

	public bool testing;


	public Text CalificarPreguntas;
	public Text CalificarPreguntasPolitica;
	public Text CalificarPero;


	void Awake(){
		bool otroIdioma = false;
		// The single | evaluates both comparisons; the result is the same as with ||.
		if (Application.systemLanguage == SystemLanguage.Spanish | Application.systemLanguage == SystemLanguage.Catalan) {
			otroIdioma = true;
		}
		if (Application.systemLanguage == SystemLanguage.Italian) {
			otroIdioma = true;
		}
		if (Application.systemLanguage == SystemLanguage.French) {
			otroIdioma = true;
		}
		if (Application.systemLanguage == SystemLanguage.Portuguese) {
			otroIdioma = true;
		}
		// Testing overrides every detected language, so the English texts are written on any
		// device.
		if (testing) {
			otroIdioma = false;
		}
		if (otroIdioma == false) {
			btnComparacion.text= "Create your question";
			btnComentarios.text= "Comments";
			txtComentarios.text= "Random Comments";
			txtTitulo.text= "Do you have any interesting comparison?";
			txtPolitica.text= "Your question will be review, if it doesn't contain insults or bad words, will be approved and it 'll appear in the game, all rights reserved";
			txtComparacion1.text= "Do you prefer?";
			txtComparacion2.text= "OR";
			ifdComparacion1.text= "Write here...";
			ifdComparacion2.text= "Write here...";
			ifdNick.text= "Write here...";
			ifdComentario.text= "Write here...";
			txtSalir.text= "Do you really want to exit the game?";
			txtConexion.text= "Check your internet connection";
			btnComprobar.text= "Check again";
			imgCirculo.text = "OR";

			// The panels switch in pairs, as in the other language scripts: each generic panel is
			// hidden and its English version shown.
			ad.gameObject.SetActive(false);
			adEng.gameObject.SetActive(true);

			adGrande.gameObject.SetActive(false);
			adGrandeEng.gameObject.SetActive(true);

			adGrande2.gameObject.SetActive(false);
			adGrande2Eng.gameObject.SetActive(true);
		
			btnCancelar.text = "Cancel";
			txtComentarioTitulo.text = "Comment";
			txtComentario.text = "Comment";
			btnComentario.text = "Comment";
		
			btnCancelarPregunta.text = "Cancel";

			CalificarPreguntas.text = "Qualification";
			CalificarPreguntasPolitica.text = "You need to qualify 7 random question from other users";
			CalificarPero.text = "OR";
		}
	}
}
