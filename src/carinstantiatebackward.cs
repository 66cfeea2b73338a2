/*
 * Spawns copies of carclone at carposition on Start and then periodically, each launched at speed
 * along this spawner's backward axis.
 */
using UnityEngine;

public class carinstantiatebackward : MonoBehaviour {
	private Rigidbody car;
	public Transform carposition;
	public Rigidbody carclone;
	float timer = 0f;
	public float speed;
	public float maxtime;
	// Use this for initialization
	void Start () {
		car = Instantiate(carclone, carposition.position, carposition.rotation);
					car.velocity = transform.TransformDirection(Vector3.back*speed);
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		// Overshoot past maxtime is dropped by the reset, so intervals run a little longer than
		// maxtime; a maxtime of zero or less spawns every frame.
		if(timer>maxtime)
		{
			 car = Instantiate(carclone, carposition.position, carposition.rotation);
					car.velocity = transform.TransformDirection(Vector3.back*speed);
					timer = 0f;
		}
		
			
	}
}
