/*
 * Fills the question screen with a question, its vote counts and three comments. The question
 * comes from server data when php has loaded both questions and comments, and from the local
 * offline array otherwise. Setting llenar starts one fill on the next Update, and the percentages
 * then count up while llenarNumerosA is set. On the first online fill a ManejoComentariosScript
 * job is started to group server comments by question code. The component also steps through the
 * user questions to be rated.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class LlenarTextosScript: MonoBehaviour {
	
	public Text pregunta1, pregunta2;
	int  numPreguntaAnteriorOnline=-1;
	public int numPreguntaOffLine;
	int numPreguntaOnLine=-1;
	public bool llenarOffline, llenarOnline,llenar;
	DatosScript datos;
	public Text porcentaje1, porcentaje2;
	public Text numero1, numero2;
	public Text[] nicks;
	public Text[] comentarios;
	public bool llenarNumerosA;
	int porcentaje1A, porcentaje2A;
	int porA, porB;
	public ConectandoPHPScript php;
	public bool cargoDatosDeServer;
	public int codigoPreguntaOnline;

	//calificarPreguntas
	int numPreguntaCalificar=-1;
	int numPreguntaCalificarAnterior=-1;
	public int codigoPreguntaCalificar;
	public Text pregunta1Calificar, pregunta2Calificar;
	public int numeroPreguntasACalificar;

	//variables para los comentarios
	Dictionary<int,string[]> comentariosOnline;
	bool lleno1vez;
	ManejoComentariosScript comentariosMemoria;

	void Start()
	{
		// The offline position is kept in PlayerPrefs and defaults to 0 on the first run, so the
		// offline sequence resumes where the last session stopped.
		numPreguntaOffLine =PlayerPrefs.GetInt("numpregunta");
		datos=GetComponent<DatosScript>();

	}
	void Update()
	{
	
		// The mode is chosen once per request, and online is used only if both questions and
		// comments are loaded. porA and porB go back to 0 so the percentage count restarts for the
		// new question.
		if(llenar)
		{
		
			if(php.llenoDatosPreguntas && php.llenoDatosComentarios)
			{
				llenarOnline=true;
				cargoDatosDeServer=true;
			}
			else
			{
				llenarOffline=true;
			}
			llenar=false;
			porA=0;
			porB=0;
		}
		if(llenarOffline)
		{
	
			// Once the counter reaches the end of the array it goes back to 0 before the question
			// is shown, so the first question follows the last one, also after a restart.
			if(numPreguntaOffLine==datos.datosOffLine.Length)
			{
				numPreguntaOffLine=0;
			}
			if(numPreguntaOffLine<datos.datosOffLine.Length)
			{

				pregunta1.text=datos.datosOffLine[numPreguntaOffLine].pregunta1;
				pregunta2.text=datos.datosOffLine[numPreguntaOffLine].pregunta2;
				numero1.text=datos.datosOffLine[numPreguntaOffLine].numeros1+" Votos";
				numero2.text=datos.datosOffLine[numPreguntaOffLine].numeros2+" Votos";
				porcentaje1A=datos.datosOffLine[numPreguntaOffLine].porcentaje1;
				porcentaje2A=datos.datosOffLine[numPreguntaOffLine].porcentaje2;

				//comentarios
				int c1=UnityEngine.Random.Range(0,5);
				int c2=c1;
				int c3=c1;
				//obtengo 3 comentarios diferentes
				while(c2==c1)
				{
					c2=UnityEngine.Random.Range(0,5);
				}
				while(c3==c1 || c3==c2)
				{
					c3=UnityEngine.Random.Range(0,5);
				}
				//comentarios
				string[] ponerC1=datos.datosOffLine[numPreguntaOffLine].comentarios[c1].Split(new string[] {"-"}, StringSplitOptions.None);
				string[] ponerC2=datos.datosOffLine[numPreguntaOffLine].comentarios[c2].Split(new string[] {"-"}, StringSplitOptions.None);
				string[] ponerC3=datos.datosOffLine[numPreguntaOffLine].comentarios[c3].Split(new string[] {"-"}, StringSplitOptions.None);
				nicks[0].text=ponerC1[0].Trim();
				nicks[1].text=ponerC2[0].Trim();
				nicks[2].text=ponerC3[0].Trim();
				
				
				
				comentarios[0].text=ponerC1[1].Trim();
				comentarios[1].text=ponerC2[1].Trim();
				comentarios[2].text=ponerC3[1].Trim();

			}
			llenarOffline=false;
			// The counter advances even when nothing was shown, and it is saved at once so a
			// restart continues with the next question.
			numPreguntaOffLine++;
			PlayerPrefs.SetInt("numpregunta",numPreguntaOffLine);
		}

		if(llenarOnline)
		{
			// Chooses a random index that differs from the one shown last, so the same online
			// question never comes up twice in a row unless it is the only one.
			CambiaNumPregunta();
	
			codigoPreguntaOnline=datos.datosOnLine[numPreguntaOnLine].codigo;
			pregunta1.text=datos.datosOnLine[numPreguntaOnLine].pregunta1;
			pregunta2.text=datos.datosOnLine[numPreguntaOnLine].pregunta2;
			numero1.text=datos.datosOnLine[numPreguntaOnLine].numeros1+" Votos";
			numero2.text=datos.datosOnLine[numPreguntaOnLine].numeros2+" Votos";
			porcentaje1A=datos.datosOnLine[numPreguntaOnLine].porcentaje1;
			porcentaje2A=datos.datosOnLine[numPreguntaOnLine].porcentaje2;

			int totalComentarios=0;	
			//comentarios
			try{
				//cargar comentarios en memoria
				if(!lleno1vez)
				{
					// The comment-sorting job is created and started only on the first online
					// fill. Until it finishes, comentariosOnline stays null, comenA stays null and
					// the comment slots show empty strings.
					comentariosMemoria=new ManejoComentariosScript();
					comentariosMemoria.IniciarHilo(php,datos);
					comentariosMemoria.Start();
					lleno1vez=true;
				}
					string[] comenA=null;
					if(php.llenoDatosComentarios && comentariosOnline!=null)
					{
						// If this code has no entry, the indexer throws and the catch below only
						// logs, so the slots keep the previous question's comments.
						comenA=comentariosOnline[datos.datosOnLine[numPreguntaOnLine].codigo];
					print(comenA.Length);
					}
					// Each slot defaults to two empty pieces, so a slot without a comment shows
					// blank text instead of failing on index 1.
					string[] ponerC1=new string[]{string.Empty,string.Empty};
					string[] ponerC2=new string[]{string.Empty,string.Empty};
					string[] ponerC3=new string[]{string.Empty,string.Empty};
					if(comenA!=null && comenA.Length>0 )
					{
						totalComentarios=comenA.Length;
						int c1=0;
						int c2=c1;
						int c3=c2;
						// The picks depend on the count. With 1 comment only slot one is filled;
						// with 2, c1 and c2 differ and slot three stays blank; with 3 or more, all
						// three indexes differ. For example, 2 comments may give c1=1 and c2=0.
						if(totalComentarios>1)
						{
							c1=UnityEngine.Random.Range(0,totalComentarios);
							c2=c1;
						//obtengo 3 comentarios diferentes
							while(c2==c1)
						{
							c2=UnityEngine.Random.Range(0,totalComentarios);
						}
						}
						if(totalComentarios>2)
						{
							
							c3=c2;
							while(c3==c1 || c3==c2 || c1==c2)
							{
								c3=UnityEngine.Random.Range(0,totalComentarios);
							}

						}
						// Server comments have the form "text+nick+code", so piece 0 is shown as
						// the comment and piece 1 as the nick.
						if(totalComentarios>0)
						{
							//comentarios
							ponerC1=comenA[c1].Split(new string[] {"+"}, StringSplitOptions.None);
						}
						if(totalComentarios>1)
						{
							ponerC2=comenA[c2].Split(new string[] {"+"}, StringSplitOptions.None);
						}
						if(totalComentarios>2)
						{
							ponerC3=comenA[c3].Split(new string[] {"+"}, StringSplitOptions.None);
						}
					}
					//comentarios.mostrar
					nicks[0].text=ponerC1[1];
					nicks[1].text=ponerC2[1];
					nicks[2].text=ponerC3[1];

					comentarios[0].text=ponerC1[0].Trim();
					comentarios[1].text=ponerC2[0].Trim();
					comentarios[2].text=ponerC3[0].Trim();
			
			}catch(System.Exception ex)
			{
				Debug.Log(ex.Message);
			}
			llenarOnline=false;
		}
		llenarNumeros();



		//carga los datos de los comentarios en segundo plano
		if(comentariosMemoria!=null && comentariosMemoria.Update())
		{
			//cargo los comentarios
			comentariosOnline=comentariosMemoria.comentariosOnline;
			
			comentariosMemoria=null;
		}
	}

	/// <summary>
	/// Moves each shown percentage one point per frame toward its target and stops when both
	/// arrive. With targets 30 and 70, the first stops at frame 30 and the count ends at frame 70.
	/// </summary>
	void llenarNumeros()
	{
		if(llenarNumerosA)
		{
			if(porA<porcentaje1A)
			{
				porA++;
			}
			if(porB<porcentaje2A)
			{
				porB++;
			}
			porcentaje1.text=porA+"%";
			porcentaje2.text=porB+"%";


			if(porA==porcentaje1A && porB==porcentaje2A)
			{
				llenarNumerosA=false;
			}
		}
	}

	/// <summary>
	/// With only one online question the loop could never pick a different index, so that one is
	/// shown again.
	/// </summary>
	void CambiaNumPregunta()
	{
		while(numPreguntaAnteriorOnline==numPreguntaOnLine && (numPreguntaOnLine<0 || datos.datosOnLine.Length>1))
		{
			numPreguntaOnLine=UnityEngine.Random.Range(0,datos.datosOnLine.Length);
		}
		numPreguntaAnteriorOnline=numPreguntaOnLine;
	}


	//Calificar preguntas

	public void CargarPreguntasUsuariosPHP()
	{
		php.llenoDatosPreguntasUsuarios=false;
		php.CargarPreguntasUsuario();
		datos.cargoPreguntasUsuarios=false;
		//la nueva ronda de calificar empieza otra vez en la primera pregunta
		numPreguntaCalificar=-1;
	}
	public void CargarPreguntasUsuarios()
	{
		
		if(php.llenoDatosPreguntasUsuarios )
		{
			numeroPreguntasACalificar=datos.datosPregUsuarios.Length;
			// More than seven questions are drawn at random, each differing only from the last
			// pick; seven or fewer are walked in order from index 0. Once the index passes the end
			// nothing is updated, and codigoPreguntaCalificar keeps its last value.
			if(datos.datosPregUsuarios.Length>7)
			{
				while(numPreguntaCalificarAnterior==numPreguntaCalificar)
				{
					numPreguntaCalificar=UnityEngine.Random.Range(0,datos.datosPregUsuarios.Length);
				}
				numPreguntaCalificarAnterior=numPreguntaCalificar;
			}
			else
			{
				numPreguntaCalificar++;
			}
			
			if(numPreguntaCalificar<datos.datosPregUsuarios.Length)
			{
				codigoPreguntaCalificar=datos.datosPregUsuarios[numPreguntaCalificar].codigo;
				pregunta1Calificar.text=datos.datosPregUsuarios[numPreguntaCalificar].pregunta1;
				pregunta2Calificar.text=datos.datosPregUsuarios[numPreguntaCalificar].pregunta2;
			}
			
		}
	}

	
}
