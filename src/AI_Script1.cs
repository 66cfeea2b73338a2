/*
 * Drives a second computer car with the same steering, drag, checkpoint, route-swap and reset
 * logic as AI_Script, but with the two chains in opposite roles. Near WayPoint_2 its drag is 20
 * instead of 25. Its static fields belong to this class, so they are kept apart from AI_Script's.
 * FixedUpdate takes a target from the chosen chain. UpdateWithTargetPosition applies steering and
 * force, gated by wheel contact from OnCollisionStay. OnTriggerEnter advances both chains, and
 * Update may swap chains or start ResetCar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Same driver as AI_Script with the chains swapped: secondRoute false follows activeWayPoint
/// (WayPoint), true follows activeWayPoint2 (WayPoint2).
/// </summary>
[Serializable]
public class AI_Script1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform frontLeftWheel;
    public UnityEngine.Transform frontRightWheel;
    public UnityEngine.Transform backLeftWheel;
    public UnityEngine.Transform backRightWheel;
    public UnityEngine.GameObject PlayerCar;
    public float wheelForce = 120f;
    private bool hasWheelContact;
    private float steerMaxAngle = 25f;
    private WayPoint activeWayPoint;
    private WayPoint2 activeWayPoint2;
    private UnityEngine.Transform TempPosition;
    private bool gameFinished;
    [NonSerialized]
    public static int position = 0;
    [NonSerialized]
    public static int carPosition;
    private bool collion;
    private float _originalRotX;
    private float _originalRotZ;
    private bool secondRoute;
    private bool reset;
    private int path;
    /// <summary>
    /// FixedUpdate copies secondRoute into this field as 1 or 2. ResetCar reads it 3 seconds after
    /// it starts, so it rotates toward whichever chain is in use at that moment.
    /// </summary>
    private int route = 1;
    private bool slow;
    [UnityEngine.HideInInspector]
    public int layerMask = 256;
    [NonSerialized]
    public static float RaceFinishTime;
    private int time;
    /// <summary>
    /// FixedUpdate rebuilds this as Time.time - time - 1. With time at its default 0 and Time.time
    /// at 61.5, it holds 60.5.
    /// </summary>
    private float timeCount;

    public virtual void Start()
    {
        RaceFinishTime = 0;
        position = 0;
        activeWayPoint = WayPoint.start;
        activeWayPoint2 = WayPoint2.start;
        GetComponent<Rigidbody>().centerOfMass = new UnityEngine.Vector3(0.005f, 0, 0);
        GetComponent<Rigidbody>().inertiaTensorRotation = UnityEngine.Quaternion.identity;
        GetComponent<Rigidbody>().inertiaTensor = new UnityEngine.Vector3(1, 1, 2) * GetComponent<Rigidbody>().mass;
        // These fields store the rotation quaternion's x and z components, not Euler angles.
        _originalRotX = transform.rotation.x;
        _originalRotZ = transform.rotation.z;
    }

    /// <summary>
    /// Steers toward a world-space target for one physics step. It does nothing until the countdown
    /// sets Timer_Script.startRace, or while gameFinished is true.
    /// </summary>
    public virtual void UpdateWithTargetPosition(UnityEngine.Vector3 target)
    {
        if (Timer_Script.startRace && !gameFinished)
        {
            UnityEngine.Vector3 localTarget = transform.InverseTransformPoint(target);
            float steerAngle = UnityEngine.Mathf.Atan2(localTarget.x, localTarget.z);
            steerAngle *= UnityEngine.Mathf.Rad2Deg;
            steerAngle = UnityEngine.Mathf.Clamp(steerAngle, -steerMaxAngle, steerMaxAngle);
            frontLeftWheel.localEulerAngles = new UnityEngine.Vector3(0, steerAngle, 0);
            frontRightWheel.localEulerAngles = new UnityEngine.Vector3(0, steerAngle, 0);
            GetComponent<Rigidbody>().drag = 0;
            // hasWheelContact comes from OnCollisionStay in the previous physics step. Without
            // contact, no force is added and drag stays 0.
            if (hasWheelContact)
            {
                GetComponent<Rigidbody>().AddRelativeForce(0, 0, wheelForce);
                if (!(UnityEngine.Mathf.Abs(steerAngle) <= 18))
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 10))
                        GetComponent<Rigidbody>().drag = 4;
                if (activeWayPoint.name == "WayPoint_9" && !slow)
                {
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 20))
                        GetComponent<Rigidbody>().drag = 1.2f;
                }
                else if (activeWayPoint.name == "WayPoint_36")
                {
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 20))
                        GetComponent<Rigidbody>().drag = 1.4f;
                }
                else if (activeWayPoint.name == "WayPoint_38")
                {
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 20))
                        GetComponent<Rigidbody>().drag = 1.4f;
                }
                else if (activeWayPoint.name == "WayPoint_59")
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 20))
                        GetComponent<Rigidbody>().drag = 1.2f;
                // This check overrides any drag set above: above speed 80 toward this checkpoint,
                // drag becomes 20.
                if (activeWayPoint.name == "WayPoint_2")
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 80))
                        GetComponent<Rigidbody>().drag = 20;
            }
            UnityEngine.Debug.DrawLine(transform.position, target);
            // The flag is cleared after use, so contact must be reported again before the next
            // push.
            hasWheelContact = false;
        }
    }

    public virtual void FixedUpdate()
    {
        timeCount = UnityEngine.Time.time - time - 1;
        UnityEngine.Vector3 targetPosition;
        if (!secondRoute)
        {
            targetPosition = activeWayPoint.CalculateTargetPosition(transform.position);
            route = 1;
        }
        else
        {
            targetPosition = activeWayPoint2.CalculateTargetPosition(transform.position);
            route = 2;
        }
        UpdateWithTargetPosition(targetPosition);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider triggerWaypoint)
    {
        // Reaching either active checkpoint advances both chains and sets reset, which lets
        // ResetCar act.
        if (activeWayPoint.GetComponent<Collider>() == (triggerWaypoint) && !gameFinished)
        {
            reset = true;
            activeWayPoint = activeWayPoint.next;
            activeWayPoint2 = activeWayPoint2.next;
            // Setting path to 0 lets Update swap routes once more before the next checkpoint.
            path = 0;
        }
        if (activeWayPoint2.GetComponent<Collider>() == (triggerWaypoint) && !gameFinished)
        {
            reset = true;
            activeWayPoint = activeWayPoint.next;
            activeWayPoint2 = activeWayPoint2.next;
            path = 0;
        }
    }

    public virtual void Update()
    {
        UnityEngine.Vector3 rayDirection = transform.forward;
        rayDirection = rayDirection * 40;
        UnityEngine.RaycastHit hitInfo = default(UnityEngine.RaycastHit);
        // Each front wheel casts a ray from 0.6 units above it, along the car's forward direction,
        // for up to 40 units.
        var leftOrigin = new UnityEngine.Vector3(frontLeftWheel.transform.position.x, frontLeftWheel.transform.position.y + 0.6f, frontLeftWheel.transform.position.z);
        var leftHit = UnityEngine.Physics.Raycast(leftOrigin, rayDirection, out hitInfo, 40, layerMask);
        // A hit on an object named Body toggles secondRoute once per checkpoint. Setting path to 1
        // stops the right-side ray from undoing the swap in the same frame.
        if (leftHit && hitInfo.collider.gameObject.name == "Body" &&
            path == 0)
        {
            if (secondRoute)
                secondRoute = false;
            else
                secondRoute = true;
            path = 1;
        }
        var rightOrigin = new UnityEngine.Vector3(frontRightWheel.transform.position.x, frontRightWheel.transform.position.y + 0.6f, frontRightWheel.transform.position.z);
        var rightHit = UnityEngine.Physics.Raycast(rightOrigin, rayDirection, out hitInfo, 40, layerMask);
        if (rightHit && hitInfo.collider.gameObject.name == "Body" &&
            path == 0)
        {
            if (secondRoute)
                secondRoute = false;
            else
                secondRoute = true;
            path = 1;
        }
        if (!(GetComponent<Rigidbody>().velocity.magnitude >= 4))
            StartCoroutine(ResetCar());
    }

    /// <summary>
    /// Any contact on one of the four wheel colliders marks the car as grounded. Other contacts
    /// leave the flag as it was.
    /// </summary>
    public virtual void OnCollisionStay(UnityEngine.Collision collision)
    {
        UnityEngine.ContactPoint point;
        var contacts = collision.contacts;
        int i = 0;
        while (i < contacts.Length)
        {
            point = contacts[i];
            if (point.thisCollider.transform == frontLeftWheel)
                hasWheelContact = true;
            if (point.thisCollider.transform == frontRightWheel)
                hasWheelContact = true;
            if (point.thisCollider.transform == backLeftWheel)
                hasWheelContact = true;
            if (point.thisCollider.transform == backRightWheel)
                hasWheelContact = true;
            ++i;
        }
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        // An FL_Collider hit pushes the player car sideways, away from this car: x velocity
        // becomes 8 at or beyond this car's x and -10 otherwise. Its z velocity gains 5 and its y
        // velocity is zeroed.
        if (collision.collider.name == "FL_Collider")
        {
            if (!(PlayerCar.GetComponent<Rigidbody>().position.x < GetComponent<Rigidbody>().position.x))
                PlayerCar.GetComponent<Rigidbody>().velocity = new UnityEngine.Vector3(8, 0, PlayerCar.GetComponent<Rigidbody>().velocity.z + 5);
            if (!(PlayerCar.GetComponent<Rigidbody>().position.x >= GetComponent<Rigidbody>().position.x))
                PlayerCar.GetComponent<Rigidbody>().velocity = new UnityEngine.Vector3(-10, 0, PlayerCar.GetComponent<Rigidbody>().velocity.z + 5);
        }
    }

    /// <summary>
    /// After a 3 second wait, turns the body toward the active chain, but only after the first
    /// checkpoint has set reset. Within 10 units of activeWayPoint it uses
    /// CalculateTargetRotation2, otherwise CalculateTargetRotation.
    /// </summary>
    public virtual IEnumerator ResetCar()
    {
        if (reset)
        {
            if (!(UnityEngine.Vector3.Distance(transform.position, activeWayPoint.transform.position) >= 10))
            {
                yield return new UnityEngine.WaitForSeconds(3f);
                if (route == 1)
                    GetComponent<Rigidbody>().MoveRotation(activeWayPoint
                        .CalculateTargetRotation2(transform.position));
                else
                    GetComponent<Rigidbody>().MoveRotation(activeWayPoint2
                        .CalculateTargetRotation2(transform.position));
            }
            else
            {
                yield return new UnityEngine.WaitForSeconds(3f);
                if (route == 1)
                    GetComponent<Rigidbody>().MoveRotation(
                        activeWayPoint.CalculateTargetRotation(transform.position));
                else
                    GetComponent<Rigidbody>().MoveRotation(activeWayPoint2.CalculateTargetRotation(transform.position));
            }
        }
    }

    public virtual void FinishTime()
    {
        // Stores the last timeCount computed in FixedUpdate in the class-wide static.
        RaceFinishTime = timeCount;
    }

    public virtual void stopCar()
    {
        // Angular velocity is left unchanged.
        GetComponent<Rigidbody>().velocity = UnityEngine.Vector3.zero;
        gameObject.GetComponent<Rigidbody>().useGravity = false;
    }

    public virtual void getPlayerCar(UnityEngine.GameObject playerSelectedCar)
    {
        // This is the car that OnCollisionEnter pushes.
        PlayerCar = playerSelectedCar;
    }

    public virtual void Main() {}
}
