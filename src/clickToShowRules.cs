using UnityEngine;
using UnityEngine.UI;
public class clickToShowRules : MonoBehaviour {
 
	AdmobVNTIS instance;
	 void Start()
	{
  instance = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();//refer to the main AdmobVNTIS script
	}
	void OnMouseDown()//set custom rules
	{
  AdmobVNTIS.Rules [] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL};//create rules : align parent left and center vertical
  // Count 2 matches the two entries above; change both together when editing rules.
  instance.setRules (rules, 2);//set rules to the banner
	}
}
