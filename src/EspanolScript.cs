/*
 * Sets the Spanish flags on the connector and data components when the device language is Spanish
 * or Catalan, unless testing is on.
 */
using UnityEngine;

public class EspanolScript : MonoBehaviour {
	public bool testing;
	public ConectandoPHPScript PHP;
	public DatosScript datos;
	// Use this for initialization
	void Awake () {
		if (!testing && Application.systemLanguage == SystemLanguage.Spanish | Application.systemLanguage == SystemLanguage.Catalan) {
			PHP.espanol = true;
			datos.espanol = true;
		}

	}

}
