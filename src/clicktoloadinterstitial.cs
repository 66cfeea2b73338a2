using UnityEngine;
using UnityEngine.UI;
public class clicktoloadinterstitial : MonoBehaviour {
	AdmobVNTIS_Interstitial instance;
	 void Start()
	{
  // Missing or inactive ad object makes Find return null, so Start throws.
  instance = GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();//refer to the main AdmobVNTISInterstitial script
	}
	void OnMouseDown()//show the Interstitial Ad when tap the button
	{
  instance.showInterstitial();
	}
 
}
