/*
 * Drives the game mode selection screen, where each mode has a plain object and a highlighted
 * counterpart. Each select handler highlights its own mode, shows the plain objects of the other
 * three, sets the selected flag and stores a mode number under the gamemode preference. The
 * unselect handlers clear the flag and return all modes to their plain objects. Update uses the
 * flag to choose between the active and greyed next buttons, and play loads a scene chosen by the
 * levelselected preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamemodescript : MonoBehaviour {
	/// <summary>
	/// The unsuffixed objects are shown while their mode is not chosen; the objects ending in 2 are
	/// shown only while it is.
	/// </summary>
	public GameObject oned;
	public GameObject twod;
	public GameObject timed;
	public GameObject freed;

	public GameObject oned2;
	public GameObject twod2;
	public GameObject timed2;
	public GameObject freed2;
	bool selected;

	public Text coins;

	public GameObject nextbtn;
	public GameObject nextbtngray;
	// Use this for initialization
	void Start () {
		// Picks mode 0 on entry, so the gamemode preference is written and the next button is
		// active even if the player chooses nothing.
		onedirection();
		oned.SetActive(false);
		twod.SetActive(true);
		timed.SetActive(true);
		freed.SetActive(true);

		oned2.SetActive(true);
		twod2.SetActive(false);
		timed2.SetActive(false);
		freed2.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame, so a coin total changed elsewhere shows up here without any refresh
		// call.
		int totalcoins=PlayerPrefs.GetInt("totalcoins");
		coins.text = totalcoins.ToString();
		//for next btn
		if(selected)
		{
			nextbtn.SetActive(true);
			nextbtngray.SetActive(false);

		}
		else
		{
			nextbtn.SetActive(false);
			nextbtngray.SetActive(true);
		}
		
	}
	 public void onedirection()
	{
		/////////for selected and unselected images
		selected=true;
		// Mode numbers stored by the handlers: 0 here, 1 in twodirection, 2 in time, 3 in free.
		PlayerPrefs.SetInt("gamemode",0);
		oned.SetActive(false);
		oned2.SetActive(true);

		twod.SetActive(true);
		twod2.SetActive(false);


		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);
		
	}
	public void twodirection()
	{	
	selected=true;
	PlayerPrefs.SetInt("gamemode",1);
		twod.SetActive(false);
		twod2.SetActive(true);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);
	
	}
	public void time()
	{
		////////////////for timed gamemode
		selected=true;
		PlayerPrefs.SetInt("gamemode",2);
		timed.SetActive(false);
		timed2.SetActive(true);

		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);

	}
	public void free()
	{
		///////////////for free gamemode
		selected=true;
		PlayerPrefs.SetInt("gamemode",3);
		freed.SetActive(false);
		freed2.SetActive(true);

		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);
	}

	/// <summary>
	/// All four unselect handlers leave the same state, with every plain object shown, every
	/// highlighted one hidden and the flag false; the stored gamemode keeps its last value.
	/// </summary>
	public void onedirectionunselect()
	{
		selected=false;
		///////////unslected
		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);
		
	}
	public void twodirectionunselect()
	{	
		selected=false;
		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);
	
	}
	public void timeunselect()
	{
		selected=false;
		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);


	}
	public void freeunselect()
	{
		selected=false;
		twod.SetActive(true);
		twod2.SetActive(false);

		oned.SetActive(true);
		oned2.SetActive(false);

		timed.SetActive(true);
		timed2.SetActive(false);

		freed.SetActive(true);
		freed2.SetActive(false);
	}
	//////go to next scene///////
	public void play()
	{
		// Only 1, 2 and 3 load a scene; any other value, including the 0 that GetInt returns for a
		// missing key, leaves the player on this screen.
		if(PlayerPrefs.GetInt("levelselected")==1)
		{
			Application.LoadLevel("level1");
		}
		else if(PlayerPrefs.GetInt("levelselected")==2)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("Rain_level");

		}
		else if(PlayerPrefs.GetInt("levelselected")==3)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("citylevel");

		}
	}

	public void back()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("Location");
	}
}
