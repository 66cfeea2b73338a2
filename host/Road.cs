using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Host side: the road under the AI cars. Each physics step it touches their wheels (reported as
/// OnCollisionStay, since the engine's stand-in has no contacts of its own) and carries the wheels
/// along with their car, as Unity's object hierarchy would.
/// </summary>
public class Road : MonoBehaviour
{
    readonly List<Transform> cars = new List<Transform>();
    readonly List<Transform> wheels = new List<Transform>();
    readonly List<Vector3> offsets = new List<Vector3>();

    public void Carry(Transform car, Transform wheel, Vector3 offset)
    {
        cars.Add(car);
        wheels.Add(wheel);
        offsets.Add(offset);
    }

    void FixedUpdate()
    {
        for (int i = 0; i < wheels.Count; i++)
        {
            wheels[i].position = cars[i].position + cars[i].rotation * offsets[i];
            Collision touch = new Collision { gameObject = gameObject, collider = GetComponent<Collider>() };
            touch.contacts = new[] { new ContactPoint { thisCollider = wheels[i].GetComponent<Collider>() } };
            cars[i].gameObject.SendMessage("OnCollisionStay", touch);
        }
    }
}
