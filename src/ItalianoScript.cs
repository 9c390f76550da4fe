/*
 * Replaces the scene's interface texts with Italian ones in Awake when the device language is
 * Italian. It also swaps the circle image and the three ad panels for their Italian variants, and
 * sets the italiano flags on the PHP and data components. On any other language nothing is changed
 * and the scene keeps its own texts.
 */
using UnityEngine;
using UnityEngine.UI;
public class ItalianoScript : MonoBehaviour {
	public ConectandoPHPScript PHP;
	public DatosScript datos;
	public RectTransform imgCirculo;
	public RectTransform imgCirculoIta;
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
	public RectTransform adIta;
	
	public RectTransform adGrande;
	public RectTransform adGrandeIta;
	public RectTransform adGrande2;
	public RectTransform adGrande2Ita;
	
	public Text btnCancelar;
	public Text txtComentarioTitulo;
	public Text txtComentario;
	public Text btnComentario;
	public Text btnCancelarPregunta;

	SystemLanguage lenguaje;
	public bool testing;

	public Text CalificarPreguntas;
	public Text CalificarPreguntasPolitica;
	public Text CalificarPero;
	void Awake()
	{
		lenguaje= SystemLanguage.Italian;
		// With testing set, the check below matches Spanish instead, so the Italian texts can be
		// seen on a device set to Spanish.
		if(testing)
			lenguaje=SystemLanguage.Spanish;

		if(Application.systemLanguage==lenguaje)
		{
			btnComparacion.text="Crea la tua domanda";
			btnComentarios.text="Commenti";
			txtComentarios.text="Commenti Casuali";
			txtTitulo.text="Hai qualche domanda interessante?";
			txtPolitica.text="Controlleremo la tua domanda, se tutto è ok la pubblicheremo nel gioco. Tutti i diritti risevati";
			txtComparacion1.text="Preferiresti";
			txtComparacion2.text="Oppure";
			ifdComparacion1.text="Scrivi Quì...";
			ifdComparacion2.text="Scrivi Quì...";
			ifdNick.text="Scrivi Quì...";
			ifdComentario.text="Scrivi Quì...";
			txtSalir.text="Vuoi davvero uscire dal gioco?";
			txtConexion.text="Controlla la connessione ad internet del tuo dispositivo";
			btnComprobar.text = "Controlla la connessione";
			// Each default object is hidden and its Italian counterpart shown, so all eight
			// references must be assigned in the inspector or SetActive fails on a null reference.
			imgCirculo.gameObject.SetActive(false);
			imgCirculoIta.gameObject.SetActive(true);
			ad.gameObject.SetActive(false);
			adIta.gameObject.SetActive(true);
			adGrande.gameObject.SetActive(false);
			adGrandeIta.gameObject.SetActive(true);
			adGrande2.gameObject.SetActive(false);
			adGrande2Ita.gameObject.SetActive(true);

			btnCancelar.text="Cancel";
			txtComentarioTitulo.text="Commenti";
			txtComentario.text="Commenti";
			btnComentario.text="Commenti";
			btnCancelarPregunta.text="Cancel";
			// Awake runs before any Start in the scene, so these flags are already set when other
			// components start.
			PHP.italiano=true;
			datos.italiano=true;

			CalificarPreguntas.text="Qualificazione";
			CalificarPreguntasPolitica.text="È necessario qualificare le domande di altri utenti";
			CalificarPero.text="Oppure";
		}

	}

}
