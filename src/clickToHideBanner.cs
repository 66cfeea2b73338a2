using UnityEngine;
using UnityEngine.UI;
public class clickToHideBanner : MonoBehaviour {
 
	AdmobVNTIS instance;
	void Start()
	{
  // GameObject.Find only sees active objects named exactly this.
  instance = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();//refer to the main AdmobVNTIS script
	}
	/// <summary>
	/// Unity calls this only when this object has a Collider.
	/// </summary>
	void OnMouseDown() {//hide the banner when user tap the button
  instance.hideBanner();
 }
}
