// Stand-in for the ad service: no ads are shown, it only prints what the ad service would do.
using UnityEngine;

public class AdmobScript : MonoBehaviour {
	public static AdmobScript admob = new AdmobScript();

	public void HideBanner()
	{
		print("Admob: banner oculto");
	}

	public void ShowInterstitial()
	{
		print("Admob: anuncio intersticial");
	}
}
