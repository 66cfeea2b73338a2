using UnityEngine;

/// <summary>
/// Traffic moving toward the player at 0.3 units per frame. It stops on game over or pause.
/// </summary>
public class trafficbackscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (tiltscript.Gameover == false && tiltscript.pausecheck == false) {
		transform.Translate (Vector3.back * 0.3f);
		}
	}
}
