using UnityEngine;
/// <summary>
/// Moves sideways right at 0.3 units per frame, except on game over or pause.
/// </summary>
public class trafficright : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (tiltscript.Gameover == false && tiltscript.pausecheck == false) {
		transform.Translate (Vector3.right * 0.3f);
		}
	}
}
/// <summary>
/// Moves sideways left at the speed that Start sets, except on game over or pause.
/// </summary>
public class trafficleft : MonoBehaviour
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
			transform.Translate (Vector3.left * speed);
		}
	}
}
