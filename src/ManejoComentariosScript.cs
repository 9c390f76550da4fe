using UnityEngine;
using System.Collections.Generic;
using System;
/// <summary>
/// Background job that groups the raw comment string by question code, so the main thread can look
/// up the comments for a question.
/// </summary>
public class ManejoComentariosScript : ThreadedJob
{
	
	ConectandoPHPScript php;
	public Dictionary<int,string[]> comentariosOnline;
	DatosScript datos;


	public void IniciarHilo(ConectandoPHPScript phpN,DatosScript datosN)
	{
		php=phpN;
		datos=datosN;
	}

	protected override void ThreadFunction ()
	{
		
		Debug.Log("InicioDistribuir");
		
		////Aqui reparto los comentarios

		
		//separo los comentarios por ;
		string[] todosLosComentarios=php.textosOnline.datosComentarios.Split(new string[] {";"}, StringSplitOptions.None);
		//cojo cada pregunta
		comentariosOnline =new Dictionary<int, string[]>();
		for(int i=0;i<datos.datosOnLine.Length;i++)
		{
			List<string> preComentarios=new List<string>();
			//ver que comentarios le pertenecen
			for(int j=0;j<todosLosComentarios.Length-1;j++)
			{
				//separar los componente de comentario +nick+codigopregunta+
				string[] componentes=todosLosComentarios[j].Split(new string[] {"+"}, StringSplitOptions.None);
				//ver si el id de la pregunta apunta a algun elemento
				if(datos.datosOnLine[i].codigo==int.Parse(componentes[2]))//si
				{
					preComentarios.Add(todosLosComentarios[j]);
				}
			}
			//asignar la pregunta y sus comentarios al dictionario
			comentariosOnline.Add(datos.datosOnLine[i].codigo,preComentarios.ToArray());
		}
	}
	
	protected override void OnFinished ()
	{
		Debug.Log("terminoDistribuir");
	}
}
