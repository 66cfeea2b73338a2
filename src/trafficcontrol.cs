/*
 * Shows one of two traffic groups based on the stored game mode. Mode 1 shows oppositeway and
 * hides oneway2, and mode 0 or any other value does the reverse. Update repeats the same check
 * every frame, so a changed preference applies right away.
 */
using UnityEngine;

public class trafficcontrol : MonoBehaviour {
	public GameObject oppositeway;
	public GameObject oneway2;
	// Use this for initialization
	void Start () {
		int gametype = PlayerPrefs.GetInt ("gamemode");
		if (gametype == 0) {
			oneway2.SetActive (true);
			oppositeway.SetActive (false);
		} else if (gametype == 1) {
			oneway2.SetActive (false);
			oppositeway.SetActive (true);
		} else {
			oneway2.SetActive (true);
			oppositeway.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		int gametype = PlayerPrefs.GetInt ("gamemode");
		if (gametype == 0) {
			oneway2.SetActive (true);
			oppositeway.SetActive (false);
		} else if (gametype == 1) {
			oneway2.SetActive (false);
			oppositeway.SetActive (true);
		} else {
			oneway2.SetActive (true);
			oppositeway.SetActive (false);
		}
		
	}
}
