/*
 * Replaces the interface texts with Russian ones in Awake when the device language is Russian.
 * This includes the circle label, the comment and cancel labels and the rating texts, and it swaps
 * the three ad panels for their Russian variants. The ruso flags on the PHP and data components
 * are set last. On any other language the scene is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class RusoScript : MonoBehaviour {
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
	public RectTransform ad,adRus, adGrande, adGrandeRus, adGrande2, adGrande2Rus;
	
	public Text btnCancelar;
	public Text txtComentarioTitulo;
	public Text txtComentario;
	public Text btnComentario;
	public Text btnCancelarPregunta;
	public bool testing;
	SystemLanguage lenguaje;

	public Text CalificarPreguntas;
	public Text CalificarPreguntasPolitica;
	public Text CalificarPero;

	void Awake()
	{
		lenguaje=SystemLanguage.Russian;
		// With testing set, Spanish is matched instead, so these texts can be checked on a device
		// set to Spanish.
		if(testing)
			lenguaje=SystemLanguage.Spanish;
		if(Application.systemLanguage== lenguaje)
		{
			btnComparacion.text="ваш вопрос";
			btnComentarios.text="Комментарии";
			txtComentarios.text="Случайные Комментарии";
			txtTitulo.text="У вас есть интересный вопрос?";
			txtPolitica.text="мы рассмотрим Ваш вопрос, если все это нормально, мы опубликуем вопрос в игре.Все права защищены";
			txtComparacion1.text="Что бы Вы предпочли?";
			txtComparacion2.text="Или";
			ifdComparacion1.text="Пишите здесь...";
			ifdComparacion2.text="Пишите здесь...";
			ifdNick.text="Пишите здесь...";
			ifdComentario.text="Пишите здесь...";
			txtSalir.text="Вы действительно хотите выйти из игры?";
			txtConexion.text="Проверьте интернет подключение вашего устройства";
			btnComprobar.text = "Проверьте Соединение";
			imgCirculo.text="Или";
			// Each default ad panel is hidden and its Russian one shown. All six references must
			// be assigned, or this fails on a null reference.
			ad.gameObject.SetActive(false);
			adRus.gameObject.SetActive(true);
			adGrande.gameObject.SetActive(false);
			adGrandeRus.gameObject.SetActive(true);
			adGrande2.gameObject.SetActive(false);
			adGrande2Rus.gameObject.SetActive(true);
			
			btnCancelar.text="Cancel";
			txtComentarioTitulo.text="Комментарии";
			txtComentario.text="Comment";
			btnComentario.text="Comment";
			btnCancelarPregunta.text="Cancel";

			CalificarPreguntas.text="Квалификация";
			CalificarPreguntasPolitica.text="Вы должны ответить на 7 вопросов от других пользователей для получения";
			CalificarPero.text="Или";

			// These flags are set after the texts but still within Awake, so they are in place
			// before any Start runs in the scene.
			PHP.ruso=true;
			datos.ruso=true;
		}
	}
}
