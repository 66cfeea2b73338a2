using UnityEngine;
using UnityEngine.UI;
public class clickToShowMargin : MonoBehaviour {
 
	AdmobVNTIS instance;
	 /// <summary>
	 /// Lookup runs once, so the ad object must already be in the scene.
	 /// </summary>
	 void Start()
	{
  instance = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();//refer to the main AdmobVNTIS script
	}
	void OnMouseDown()//set margins
	{
  instance.setMargins(0.3f,0.3f);//set top margin to 0.3 and left margin to 0.3
	}
}
