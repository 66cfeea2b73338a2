using UnityEngine;
using UnityEngine.UI;
public class clickToShowMarginAndThenAlign : MonoBehaviour {
 
	AdmobVNTIS instance;
	 void Start()
	{
  instance = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();//refer to the main AdmobVNTIS script
	}
	void OnMouseDown()//set margin and then align. Order of setting rules are matter !
	{
  instance.setMargins(0.1f,0f);//set top margin to 0.1 and left margin to 0
  // A single bottom-alignment rule applied after the margins above.
  AdmobVNTIS.Rules[] rule = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};//create a align bottom rule
  // Count argument equals the array length, one here, two in clickToShowRules.
  instance.setRules (rule, 1);//get in the rule to the banner
	}
}
