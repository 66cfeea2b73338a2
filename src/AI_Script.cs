/*
 * Drives a computer car along one of two checkpoint chains. On each physics step, FixedUpdate asks
 * the chain picked by secondRoute for a target point. UpdateWithTargetPosition then steers the
 * front wheels toward that point and pushes the car forward, but only when OnCollisionStay has
 * reported wheel contact. OnTriggerEnter advances both chains together at a checkpoint, and Update
 * swaps chains when a forward ray meets an object named Body. A car that drops below speed 4 is
 * turned toward its checkpoint by ResetCar after a delay. Race start, timing and position go
 * through static fields shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Computer car that follows two checkpoint chains. secondRoute chooses the chain: false follows
/// activeWayPoint (WayPoint2), true follows activeWayPoint2 (WayPoint).
/// </summary>
[Serializable]
public class AI_Script : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform frontLeftWheel;
    public UnityEngine.Transform frontRightWheel;
    public UnityEngine.Transform backLeftWheel;
    public UnityEngine.Transform backRightWheel;
    public UnityEngine.GameObject PlayerCar;
    public float wheelForce = 120f;
    private bool hasWheelContact;
    private float steerMaxAngle = 25f;
    private WayPoint2 activeWayPoint;
    private WayPoint activeWayPoint2;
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
    /// <summary>
    /// While path is 0, Update may swap routes once. The swap sets path to 1, which blocks further
    /// swaps until OnTriggerEnter sets it back to 0 at the next checkpoint.
    /// </summary>
    private int path;
    private int route = 1;
    private bool slow;
    [UnityEngine.HideInInspector]
    public int layerMask = 256;
    [NonSerialized]
    public static float RaceFinishTime;
    private int time;
    private float timeCount;

    public virtual void Start()
    {
        RaceFinishTime = 0;
        position = 0;
        activeWayPoint = WayPoint2.start;
        activeWayPoint2 = WayPoint.start;
        // The centre of mass is moved slightly along local x. The inertia tensor is made diagonal
        // at (1, 1, 2) times mass, so a body of mass 1000 gets (1000, 1000, 2000) and resists
        // turning about its local z axis twice as much as about x or y.
        GetComponent<Rigidbody>().centerOfMass = new UnityEngine.Vector3(0.005f, 0, 0);
        GetComponent<Rigidbody>().inertiaTensorRotation = UnityEngine.Quaternion.identity;
        GetComponent<Rigidbody>().inertiaTensor = new UnityEngine.Vector3(1, 1, 2) * GetComponent<Rigidbody>().mass;
        _originalRotX = transform.rotation.x;
        _originalRotZ = transform.rotation.z;
    }

    public virtual void UpdateWithTargetPosition(UnityEngine.Vector3 target)
    {
        if (Timer_Script.startRace && !gameFinished)
        {
            // Moving the target into the car's local space makes Atan2(x, z) the signed heading
            // off the car's nose. A target at local (1, 0, 1) gives 45 degrees, which the clamp
            // cuts to 25. A target straight behind gives 180, also cut to 25.
            UnityEngine.Vector3 localTarget = transform.InverseTransformPoint(target);
            float steerAngle = UnityEngine.Mathf.Atan2(localTarget.x, localTarget.z);
            steerAngle *= UnityEngine.Mathf.Rad2Deg;
            steerAngle = UnityEngine.Mathf.Clamp(steerAngle, -steerMaxAngle, steerMaxAngle);
            frontLeftWheel.localEulerAngles = new UnityEngine.Vector3(0, steerAngle, 0);
            frontRightWheel.localEulerAngles = new UnityEngine.Vector3(0, steerAngle, 0);
            // Drag is cleared on every step, so any braking set below lasts only for this step.
            // The checks run in order and each can overwrite the last, so the last matching rule
            // wins.
            GetComponent<Rigidbody>().drag = 0;
            if (hasWheelContact)
            {
                GetComponent<Rigidbody>().AddRelativeForce(0, 0, wheelForce);
                // Sharp turns at speed brake the car: beyond 18 degrees and above 10 units per
                // second, drag becomes 4. For example, steering 22 degrees at 15 gives drag 4.
                if (!(UnityEngine.Mathf.Abs(steerAngle) <= 18))
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 10))
                        GetComponent<Rigidbody>().drag = 4;
                // Only activeWayPoint's name is checked, whichever chain is being followed. Above
                // speed 20 these checkpoints replace the turn drag: steering 22 degrees at 25
                // toward WayPoint_36 ends with drag 1.4, not 4.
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
                // This is a separate if, not part of the chain above, so it overrides any earlier
                // drag: above speed 80 toward WayPoint_2, drag becomes 25.
                if (activeWayPoint.name == "WayPoint_2")
                    if (!(GetComponent<Rigidbody>().velocity.magnitude <= 80))
                        GetComponent<Rigidbody>().drag = 25;
            }
            UnityEngine.Debug.DrawLine(transform.position, target);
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

    /// <summary>
    /// Either match advances both chains, so they move forward in step. After the first match
    /// advances them, the second check compares against the new activeWayPoint2. A trigger that
    /// belongs to neither active checkpoint is ignored.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider triggerWaypoint)
    {
        if (activeWayPoint.GetComponent<Collider>() == (triggerWaypoint) && !gameFinished)
        {
            reset = true;
            activeWayPoint = activeWayPoint.next;
            activeWayPoint2 = activeWayPoint2.next;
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
        var leftOrigin = new UnityEngine.Vector3(frontLeftWheel.transform.position.x, frontLeftWheel.transform.position.y + 0.6f, frontLeftWheel.transform.position.z);
        var leftHit = UnityEngine.Physics.Raycast(leftOrigin, rayDirection, out hitInfo, 40, layerMask);
        // The first ray that hits a Body while path is 0 swaps routes and sets path to 1. That
        // stops the right-side ray from swapping back in the same frame.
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
        // Below speed 4, a new ResetCar coroutine starts on every frame, and each one waits its
        // own 3 seconds.
        if (!(GetComponent<Rigidbody>().velocity.magnitude >= 4))
            StartCoroutine(ResetCar());
    }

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

    /// <summary>
    /// When the collider hit is named FL_Collider, the player car's x velocity is replaced so it
    /// moves away from this car. It becomes 8 when the player's x is at or beyond this car's x, and
    /// -10 otherwise. Its z speed gains 5 and its y speed becomes 0. The two conditions are
    /// complementary, so exactly one applies; for example, player x 3 against this car's x 1 gives
    /// (8, 0, vz + 5). PlayerCar must be assigned first.
    /// </summary>
    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (collision.collider.name == "FL_Collider")
        {
            if (!(PlayerCar.GetComponent<Rigidbody>().position.x < GetComponent<Rigidbody>().position.x))
                PlayerCar.GetComponent<Rigidbody>().velocity = new UnityEngine.Vector3(8, 0, PlayerCar.GetComponent<Rigidbody>().velocity.z + 5);
            if (!(PlayerCar.GetComponent<Rigidbody>().position.x >= GetComponent<Rigidbody>().position.x))
                PlayerCar.GetComponent<Rigidbody>().velocity = new UnityEngine.Vector3(-10, 0, PlayerCar.GetComponent<Rigidbody>().velocity.z + 5);
        }
    }

    /// <summary>
    /// Acts only once reset is true, which happens after the first checkpoint. The distance to
    /// activeWayPoint is measured before the 3 second wait, and route is read after it. Within 10
    /// units the rotation comes from CalculateTargetRotation2, otherwise from
    /// CalculateTargetRotation. Distance is always measured to activeWayPoint, even when route is
    /// 2.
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
                    GetComponent<Rigidbody>().MoveRotation(activeWayPoint.CalculateTargetRotation(transform.position));
                else
                    GetComponent<Rigidbody>().MoveRotation(activeWayPoint2.CalculateTargetRotation(transform.position));
            }
        }
    }

    public virtual void FinishTime()
    {
        RaceFinishTime = timeCount;
    }

    public virtual void stopCar()
    {
        GetComponent<Rigidbody>().velocity = UnityEngine.Vector3.zero;
        gameObject.GetComponent<Rigidbody>().useGravity = false;
    }

    public virtual void getPlayerCar(UnityEngine.GameObject playerSelectedCar)
    {
        PlayerCar = playerSelectedCar;
    }

    public virtual void Main() {}
}
