using UnityEngine;

public class ChangeMaterial : MonoBehaviour {
	
	public Material Material1;
	public Material Material2;
	public Material Material3;
	public Material Material4;
	public Material Material5;
	public Material Material6;
	public Material Material7;
	public Material Material8;

	/// <summary>
	/// Saved "selectedcar" values 1 to 8 pick Material1 to Material8. A missing key reads as 0, and
	/// 0 or any other value keeps the current material.
	/// </summary>
	void Start(){
		
		if(PlayerPrefs.GetInt("selectedcar")==1)//when color is black
		{
			// Needs a Renderer on this object, or this assignment throws.
			gameObject.GetComponent<Renderer>().material= Material1;
		}
		else if(PlayerPrefs.GetInt("selectedcar")==2)//when color is blue
		{
			gameObject.GetComponent<Renderer>().material= Material2;	
		}
		else if(PlayerPrefs.GetInt("selectedcar")==3)//when color is Bronze
		{
			gameObject.GetComponent<Renderer>().material= Material3;	
		}	
		else if(PlayerPrefs.GetInt("selectedcar")==4)//when color is green
		{
			gameObject.GetComponent<Renderer>().material= Material4;	
		}
		else if(PlayerPrefs.GetInt("selectedcar")==5)//when color is Grey
		{
			gameObject.GetComponent<Renderer>().material= Material5;	
		}
		else if(PlayerPrefs.GetInt("selectedcar")==6)//when color is purple
		{
			gameObject.GetComponent<Renderer>().material= Material6;	
		}
		else if(PlayerPrefs.GetInt("selectedcar")==7)//when color is red
		{
			gameObject.GetComponent<Renderer>().material= Material7;	
		}
		else if(PlayerPrefs.GetInt("selectedcar")==8)//when color is white
		{
			gameObject.GetComponent<Renderer>().material= Material8;	
		}
		else
		{
			//nothing to do
		}
		
	}
	// Update is called once per frame
	void Update () {

	}
}
