using UnityEngine;
using UnityEngine.UI;


public class laprecord : MonoBehaviour {


    /// <summary>
    /// Static, so it outlives a scene load. Start resets it to 0 each time the scene loads.
    /// </summary>
    public static int lapnumber;

	void Start () {
        lapnumber = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
