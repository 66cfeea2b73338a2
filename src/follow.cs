/*
 * Moves this object through the target transforms in order, stepping toward the current one by
 * curSpeed units per frame and easing its own and the steering transform's rotation toward it.
 * Each trigger entry with a waypoint-tagged collider adds half to targetProgress, so two entries
 * advance one target. A coroutine slowly raises curSpeed toward 1.5, Update caps it at maxSpeed,
 * and both wheels spin in proportion to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class follow : MonoBehaviour
{
    public Transform[] target;
    public GameObject Wheel1;
    public GameObject Wheel2;
    public float acceleration = 0.000001f;
    public float maxSpeed = 10;

    public float speed;
    double targetProgress;
    public Vector3 pos;
    public Transform steerting;
    public Transform player;
    float curSpeed;
    float lastDist;
    void Start()
    {
        targetProgress = 0; 
        StartCoroutine(IncreaseSpeed());
    }
    void Update()
    {
        if (curSpeed > maxSpeed)
        {
            curSpeed = maxSpeed;
        }
        
        float step = Time.deltaTime;
        // Truncates, so 1.5 still targets index 1; past the last target the car stays on it.
        int targetIndex = Mathf.Min((int)targetProgress, target.Length - 1);
        player.GetComponent<Animator>().enabled = true;
        transform.position = Vector3.MoveTowards(transform.position, target[targetIndex].position, curSpeed); //moves the car towards the target
        transform.rotation = Quaternion.Lerp(transform.rotation, target[targetIndex].rotation, step); //car car rotation towards target 
        steerting.rotation = Quaternion.Lerp(steerting.rotation, target[targetIndex].rotation, step);
        
       
        float turnSpeed = curSpeed * Mathf.Rad2Deg;
                     
        Wheel1.transform.Rotate(turnSpeed, 0, 0);
        Wheel2.transform.Rotate(turnSpeed, 0, 0);
        float distance = (transform.position - target[targetIndex].position).magnitude;
        if (distance < lastDist)
        {
            lastDist = distance;
        }
        else
        {
            lastDist = distance;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "waypoint")
        {
            targetProgress = targetProgress + 0.5;
        }
    }
    IEnumerator IncreaseSpeed()
    {
        
            // t grows by deltaTime/1000 per frame, so the loop runs for about 1000 seconds of game
            // time; each frame curSpeed moves fraction t of the remaining way to 1.5.
            for (float t = 0; t < 1; )
            {
            curSpeed = Mathf.Lerp(curSpeed, 1.5f, t);
            Debug.Log(curSpeed);
            yield return null;
            t = t + (Time.deltaTime * 0.001f);

            
        }
    }
    public void Done()
    {
       
    }
   
  

}
