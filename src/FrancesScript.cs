/*
 * Switches the scene to French during Awake when the device language is French, or Spanish when
 * testing is set. It rewrites the assigned UI texts, hides the default ad panels in favor of their
 * French counterparts, and sets the French flags on ConectandoPHPScript and DatosScript. Because
 * Awake runs before any Start or Update, DatosScript.Start and the first server request already
 * see these flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrancesScript : MonoBehaviour {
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
	public RectTransform adFra;
	public RectTransform adGrande;
	public RectTransform adGrandeFra;
	public RectTransform adGrande2;
	public RectTransform adGrande2Fra;

	public Text btnCancelar;
	public Text txtComentarioTitulo;
	public Text txtComentario;
	public Text btnComentario;

	public Text btnCancelarPregunta;
	private SystemLanguage lenguaje;
	public bool testing;


	public Text CalificarPreguntas;
	public Text CalificarPreguntasPolitica;
	public Text CalificarPero;

	void Awake(){
		// Testing swaps the trigger language so the French setup can be seen on a Spanish device.
		lenguaje = SystemLanguage.French;
		if (testing) {
			lenguaje = SystemLanguage.Spanish;
		}
		if (Application.systemLanguage == lenguaje) {
			btnComparacion.text= "Créez vos question";
			btnComentarios.text= "Commentaires";
			txtComentarios.text= "Commentaires aléatoires";
			txtTitulo.text= "As-tu une question intéressante?";
			txtPolitica.text= "Nous allons voir votre question, si elle est conforme, nous l'ajouterons au jeu. Tout droits réservés";
			txtComparacion1.text= "Tu préfères";
			txtComparacion2.text= "Ou";
			ifdComparacion1.text= "Écris ici...";
			ifdComparacion2.text= "Écris ici...";
			ifdNick.text= "Écris ici...";
			ifdComentario.text= "Écris ici...";
			txtSalir.text= "Tu veux vraiment quitter le jeu?";
			txtConexion.text= "Vérifie ta connexion internet sur ton appareil";
			btnComprobar.text= "Vérifie ta connexion";
			imgCirculo.text = "OU";
			
			// The panels switch in pairs: each generic panel is deactivated and its French one
			// activated, so all six references must be assigned or these calls throw.
			ad.gameObject.SetActive(false);
			adFra.gameObject.SetActive(true);
			
			adGrande.gameObject.SetActive(false);
			adGrandeFra.gameObject.SetActive(true);
			
			adGrande2.gameObject.SetActive(false);
			adGrande2Fra.gameObject.SetActive(true);
			
			btnCancelar.text = "Cancel";
			txtComentarioTitulo.text = "Commentaire";
			txtComentario.text = "Commentaire";
			btnComentario.text = "Commentaire";
			
			btnCancelarPregunta.text = "Cancel";

			// Selects the French endpoints and offline texts, unless the Italian, Russian or
			// testing flags are also set, because those are checked later.
			PHP.frances = true;
			datos.frances = true;
			
			CalificarPreguntas.text = "Qualification";
			CalificarPreguntasPolitica.text = "Vous devez être admissible aux questions des autres utilisateurs";
			CalificarPero.text = "OU";
		}
	}
}
