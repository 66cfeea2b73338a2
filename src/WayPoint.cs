using UnityEngine;

/// <summary>
/// A checkpoint of a chain that the AI cars drive along. The checkpoint marked isStart registers
/// itself as its chain's start on Awake; each one names the next.
/// </summary>
public class WayPointChain<T> : MonoBehaviour where T : WayPointChain<T>
{
    public static T start;
    public T next;
    public bool isStart;

    void Awake()
    {
        if (isStart)
            start = (T)this;
    }

    /// <summary>
    /// This checkpoint's position, or the next one's once the car is within 10 units of this one.
    /// </summary>
    public Vector3 CalculateTargetPosition(Vector3 carPosition)
    {
        if (Vector3.Distance(transform.position, carPosition) < 10)
            return next.transform.position;
        return transform.position;
    }

    public Quaternion CalculateTargetRotation(Vector3 carPosition)
    {
        return Quaternion.LookRotation(transform.position - carPosition);
    }

    public Quaternion CalculateTargetRotation2(Vector3 carPosition)
    {
        return Quaternion.LookRotation(next.transform.position - carPosition);
    }
}

/// <summary>
/// The first checkpoint chain.
/// </summary>
public class WayPoint : WayPointChain<WayPoint>
{
}
