/*
 * ScriptableObject holding one question's code, two options, percentages, vote counts and
 * comments.
 */
using UnityEngine;

public class PreguntasScript : ScriptableObject {
	public int codigo;
	public string pregunta1;
	public string pregunta2;
	public int porcentaje1, porcentaje2;
	public int numeros1, numeros2;
	public string[] comentarios;
}
