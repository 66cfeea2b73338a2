using UnityEngine;


/// <summary>
/// Traffic that moves forward at a fixed 0.3 units per frame. It freezes on game over or pause.
/// </summary>
public class traffic1script : MonoBehaviour
{
	public float speed;

	// Use this for initialization
	void Start ()
	{
		speed = 0.3f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (tiltscript.Gameover == false && tiltscript.pausecheck == false) {
			transform.Translate (Vector3.forward * speed);
		}
	}
}
