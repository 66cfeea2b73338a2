using UnityEngine;
using UnityEngine.UI;
public class clickToShowBanner : MonoBehaviour {
	
	AdmobVNTIS instance;
	 void Start()
	{
  instance = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();//refer to the main AdmobVNTIS script
	}
	/// <summary>
	/// Taps arrive only if this object carries a Collider.
	/// </summary>
	void OnMouseDown()//show the banner when tap the button
	{
  instance.showBanner();
	}
}
