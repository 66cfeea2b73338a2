/*
 * Places the object at waypoint1 at start. Each trigger entry then raises waypoint, and Update
 * snaps the object to waypoint2 or waypoint3.
 */
using System;
using UnityEngine;

[Serializable]
public class followwaypoints : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform waypoint1;
    public UnityEngine.Transform waypoint2;
    public UnityEngine.Transform waypoint3;
    public int waypoint = 1;

    public virtual void Start()
    {
        this.transform.position = waypoint1.position;
    }

    public virtual void Update()
    {
        if (waypoint == 2)
            this.transform.position = waypoint2.position;
        // Counts above 3 match neither check, so the object stays at waypoint3.
        if (waypoint == 3)
            this.transform.position = waypoint3.position;
    }

    public virtual void OnTriggerEnter()
    {
        waypoint++;
    }

    public virtual void Main() {}
}
