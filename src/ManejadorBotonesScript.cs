/*
 * Handles the game's button clicks. Voting shows the result panel and sends the vote, while like
 * or dislike sends a rating and asks LlenarTextosScript for the next question. The comment and
 * new-question forms replace separator characters before passing text to php. It also runs the
 * rating round for user questions, counting votes up to a limit before enabling the OK button that
 * submits the user's own question, and shows interstitial ads on some closes. A LlenarTextosScript
 * is needed on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManejadorBotonesScript : MonoBehaviour {
	public RectTransform parte1, comentario;
	public RectTransform preguntasNew;
	public Transform parteB;
	public RectTransform salir;
	LlenarTextosScript llenarTextos;
	public InputField nickHecho, comentarioHecho;
	public Text[] nickComentario;
	public InputField[] preguntasNuevas;
	public ConectandoPHPScript php;

	//agregar preguntas propias
	public Text numPreguntaCalificar;
	int numpreguntaCalificando;
	public Button btnOkCalificar;

	public RectTransform menuPreguntas, calificarPreguntas;

	public Button btnPositivo,btnNegativo;

	public RectTransform preguntasPropia;
	void Start () {
		llenarTextos=GetComponent<LlenarTextosScript>();
		// Requests the first fill, which LlenarTextosScript performs on its next Update.
		llenarTextos.llenar=true;
	}

	public void BotonRojo()
	{
		CambioParte(1);
		// Votes are sent only when codigoPreguntaOnline is non-zero; online fills set it and
		// offline fills do not.
		if(llenarTextos.codigoPreguntaOnline!=0)
		{
			php.ActualizarPreguntaB(llenarTextos.codigoPreguntaOnline);
		}
	}
	public void BotonAzul()
	{
		CambioParte(1);
		if(llenarTextos.codigoPreguntaOnline!=0)
		{
			php.ActualizarPreguntaA(llenarTextos.codigoPreguntaOnline);
		}
	}

	/// <summary>
	/// Part 1 shows the result panel and starts the percentage count, and part 2 hides it and stops
	/// the count. Any other value does nothing.
	/// </summary>
	void CambioParte(int parte)
	{
		if(parte==1)
		{
			parte1.gameObject.SetActive(true);
			llenarTextos.llenarNumerosA=true;
		}
		if(parte==2)
		{
			parte1.gameObject.SetActive(false);
			llenarTextos.llenarNumerosA=false;
		}
	}

	public void MostrarComentarios()
	{
		parteB.gameObject.SetActive(true);
	}
	
	public void CerrarComentarios()
	{
		parteB.gameObject.SetActive(false);
			AdmobScript.admob.HideBanner();
				AdmobScript.admob.ShowInterstitial();
	}
	public void Comentario()
	{
		comentario.gameObject.SetActive(true);
	}

	public void ComentarioOK()
	{
		comentario.gameObject.SetActive(false);
		// The typed nick and comment are shown locally at once, whether or not they are sent.
		nickComentario[0].text=nickHecho.text;
		nickComentario[1].text=comentarioHecho.text;
		if(llenarTextos.codigoPreguntaOnline!=0 && nickHecho.text!=string.Empty && comentarioHecho.text!=string.Empty)
		{
			string nick=nickHecho.text;
			// Server comments are split into entries on ';' and into fields on '+', so these
			// characters are replaced before sending.
			nick=nick.Replace("+"," ");
			nick=nick.Replace(";",":");
			string texto=comentarioHecho.text;
			texto=texto.Replace("+"," ");
			texto=texto.Replace(";",":");
			php.InsertarComentarios(llenarTextos.codigoPreguntaOnline,nick,texto);
		}
		nickHecho.text=string.Empty;
		comentarioHecho.text=string.Empty;
	}
	public void ComentarioCancelar()
	{
		comentario.gameObject.SetActive(false);
		nickHecho.text=string.Empty;
		comentarioHecho.text=string.Empty;
	}

	public void AbrirPreguntaPropia()
	{
		preguntasPropia.gameObject.SetActive(true);
		llenarTextos.CargarPreguntasUsuarios();
	}

	public void AbrirCalificarPregunta()
	{
		
		calificarPreguntas.gameObject.SetActive(true);
		preguntasPropia.gameObject.SetActive(false);
	}

	public void AgregarPreguntasOK()
	{
		preguntasNew.gameObject.SetActive(false);
		//aqui se agregan las preguntas
		if(preguntasNuevas[0].text!=string.Empty && preguntasNuevas[1].text!=string.Empty)
		{
			string p1=preguntasNuevas[0].text;
			p1=p1.Replace("+"," ");
			p1=p1.Replace("*"," ");
			p1=p1.Replace(";",":");
			// Lowercases the text and then capitalizes its first letter, so "HOLA Mundo" becomes
			// "Hola mundo". The empty check above means p1[0] exists.
			p1=p1.ToLower();
			p1=System.Char.ToUpper(p1[0])+p1.Substring(1);
			string p2=preguntasNuevas[1].text;
			p2=p2.Replace("+"," ");
			p2=p2.Replace("*"," ");
			p2=p2.Replace(";",":");
			p2=p2.ToLower();
			p2=System.Char.ToUpper(p2[0])+p2.Substring(1);
			php.InsertarPreguntasUsuarios(p1,p2);
		}
		preguntasNuevas[0].text=string.Empty;
		preguntasNuevas[1].text=string.Empty;
		// Submitting also resets the rating round: OK is disabled, the vote buttons are enabled,
		// the counter goes to 0 and a fresh list of user questions is requested.
		btnOkCalificar.interactable=false;
		btnPositivo.interactable=true;
		btnNegativo.interactable=true;
		calificarPreguntas.gameObject.SetActive(false);
		numpreguntaCalificando=0;
		numPreguntaCalificar.text=numpreguntaCalificando.ToString();
		llenarTextos.CargarPreguntasUsuariosPHP();
		AdmobScript.admob.HideBanner();
				AdmobScript.admob.ShowInterstitial();
	}

	public void agregarPreguntasCancelar()
	{
		preguntasNuevas[0].text=string.Empty;
		preguntasNuevas[1].text=string.Empty;
		preguntasNew.gameObject.SetActive(false);
	}
	void Siguiente()
	{
		// Hides the results and asks for a new question on the next Update.
		CambioParte(2);
		llenarTextos.llenar=true;
	}

	public void Likes()
	{
		if(llenarTextos.codigoPreguntaOnline!=0)
		{
			php.AgregarPreguntasLike(llenarTextos.codigoPreguntaOnline);
		}
		Siguiente();
	}

	public void Dislikes()
	{
		if(llenarTextos.codigoPreguntaOnline!=0)
		{
			php.AgregarPreguntasDisLike(llenarTextos.codigoPreguntaOnline);
		}
		Siguiente();
	}

	public void Cerrar()
	{
		
		AdmobScript.admob.HideBanner();
				AdmobScript.admob.ShowInterstitial();
		salir.gameObject.SetActive(true);
	}

	public void CerrarOK()
	{
		Application.Quit();
	}
	public void CerrarCancelar()
	{
		salir.gameObject.SetActive(false);
	}

	public void PresionoAD()
	{
		Application.OpenURL("market://details?id=com.example.promo1");
	}

	public void PresionoAD2()
	{
		Application.OpenURL("market://details?id=com.example.promo2");
	}
	public void PresionoAD3()
	{
		Application.OpenURL("market://details?id=com.example.promo3");
	}

	//calificar pregunta
	public void BotonPositivoNegativo(bool positivo)
	{
		//ver el numero de preguntas otorgadas
		int numPreguntaMaxCalificar=7;
		if(llenarTextos.numeroPreguntasACalificar<numPreguntaMaxCalificar)
		{
			numPreguntaMaxCalificar=llenarTextos.numeroPreguntasACalificar;
		}

		if(llenarTextos.codigoPreguntaCalificar!=0)
		{
			if(positivo)
			{
				// The vote goes to the current code before CargarPreguntasUsuarios replaces it
				// with the next question's code.
				php.ActualizarPreguntasUsuarioPos(llenarTextos.codigoPreguntaCalificar);
			}else
			{
				php.ActualizarPreguntasUsuarioNeg(llenarTextos.codigoPreguntaCalificar);
			}
			llenarTextos.CargarPreguntasUsuarios();
			//contador de preguntas que van en el menu
			numpreguntaCalificando++;
			numPreguntaCalificar.text=numpreguntaCalificando.ToString();
		}else
		{
			// With no question code, voting is blocked and OK is enabled.
			btnOkCalificar.interactable=true;
			btnPositivo.interactable=false;
			btnNegativo.interactable=false;
		}

		//ver si las a calificado a todas.
		if(numpreguntaCalificando>=numPreguntaMaxCalificar)
		{
			btnOkCalificar.interactable=true;
			btnPositivo.interactable=false;
			btnNegativo.interactable=false;
		}
	}
}
