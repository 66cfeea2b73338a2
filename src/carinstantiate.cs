/*
 * Spawns copies of carclone at carposition on Start and then periodically, each launched at speed
 * along this spawner's forward axis.
 */
using UnityEngine;

public class carinstantiate : MonoBehaviour {
	private Rigidbody car;
	public Transform carposition;
	public Rigidbody carclone;
	float timer = 0f;
	public float speed;
	public float maxtime;
	// Use this for initialization
	void Start () {
		car = Instantiate(carclone, carposition.position, carposition.rotation);
					car.velocity = transform.TransformDirection(Vector3.forward*speed);
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		// Strict greater-than plus a reset to zero: with maxtime 2 and 0.5 s frames, spawns land
		// every 2.5 s.
		if(timer>maxtime)
		{
			 car = Instantiate(carclone, carposition.position, carposition.rotation);
					car.velocity = transform.TransformDirection(Vector3.forward*speed);
					timer = 0f;
		}
		

	}
}
