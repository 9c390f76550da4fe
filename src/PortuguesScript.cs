/*
 * Replaces the interface texts with Portuguese ones in Awake when the device language is
 * Portuguese. This includes the circle's text label and the rating texts, and it swaps the three
 * ad panels for their Portuguese variants. It then sets the portugues flags on the PHP and data
 * components. On any other language the scene is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
public class PortuguesScript : MonoBehaviour {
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
	public RectTransform adPor;
	
	public RectTransform adGrande;
	public RectTransform adGrandePor;
	public RectTransform adGrande2;
	public RectTransform adGrande2Por;

	SystemLanguage lenguaje;
	public bool testing;

	public Text CalificarPreguntas;
	public Text CalificarPreguntasPolitica;
	public Text CalificarPero;
	void Awake()
	{
		lenguaje=SystemLanguage.Portuguese;
		// With testing set, the check below matches Spanish instead, so these texts appear on a
		// device set to Spanish.
		if(testing)
			lenguaje=SystemLanguage.Spanish;

		if(Application.systemLanguage==lenguaje)
		{
			btnComparacion.text="Crie tua comparação";
			btnComentarios.text="Comentários";
			txtComentarios.text="Comentários Aleatórios";
			txtTitulo.text="Você tem alguma comparação interessante?";
			txtPolitica.text="Tua pergunta será revisada, se não for ofensiva ou conter insultos, será aprovada e aparecerá no jogo, nos reservamos todos os direitos";
			txtComparacion1.text="O que você prefere?";
			txtComparacion2.text="OU";
			ifdComparacion1.text="Escreva aqui...";
			ifdComparacion2.text="Escreva aqui...";
			ifdNick.text="Escreva aqui...";
			ifdComentario.text="Escreva aqui...";
			txtSalir.text="Tem certeza que quer sair do jogo?";
			txtConexion.text="Verifique se o Internet está ativado no seu smartphone";
			btnComprobar.text = "Verifique a conexão";
			imgCirculo.text="OU";
			// Only the ad panels are swapped here, because the circle is a Text whose label is set
			// above.
			ad.gameObject.SetActive(false);
			adPor.gameObject.SetActive(true);
			adGrande.gameObject.SetActive(false);
			adGrandePor.gameObject.SetActive(true);
			adGrande2.gameObject.SetActive(false);
			adGrande2Por.gameObject.SetActive(true);
			// Awake runs before any Start in the scene, so these flags are set before other
			// components start.
			PHP.portugues=true;
			datos.portugues=true;

			CalificarPreguntas.text="Qualificação";
			CalificarPreguntasPolitica.text="Você deve qualificar 7 perguntas de outros usuários";
			CalificarPero.text="Mas";
		}
		
	}

}
