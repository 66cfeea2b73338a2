/*
 * Checks the opponent cars on the "Simple" race scene by running frames and reporting trigger
 * entries and hits through host commands. The checks cover when the cars start, how they steer
 * toward checkpoints and switch chains, their drag, stopping and the recorded finish time.
 * Steering is read from the front-left wheel's yaw, and private script state is read by
 * reflection.
 */
using UnityEngine;
using Xunit;

public class AITests : Game
{
    /// <summary>
    /// Reads a private instance field by name. If no such field exists, GetField returns null and
    /// the GetValue call throws a NullReferenceException.
    /// </summary>
    static T Field<T>(object script, string name)
    {
        return (T)script.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(script);
    }

    /// <summary>
    /// Maps the yaw from 0..360 into -180..180 so that left turns come out negative, for example
    /// 335 becomes -25.
    /// </summary>
    static float Steer()
    {
        float angle = Find("frontLeftWheel").transform.localEulerAngles.y;
        return angle > 180 ? angle - 360 : angle;
    }

    [Fact]
    public void OpponentsDriveToTheirCheckpointsOnceTheRaceStartsThenStopAndRecordTheirTime()
    {
        Race(1, 0, "Simple");
        Transform car = Find("AI_Script").transform;
        // After 170 frames the car is expected to be at z 20 with straight wheels.
        Do("170");
        Assert.Equal(20, car.position.z);
        Assert.Equal(0, Steer());
        Do("20");
        Assert.True(car.position.z > 20);
        // The wheel should point at a spot 3 units to the side and at z 45, so the expected angle
        // shrinks as the car moves up.
        Assert.Equal(Mathf.Atan2(3, 45 - car.position.z) * Mathf.Rad2Deg, Steer(), 1);
        Do("enter AI_Script WayPoint_1");
        // Entering the first checkpoint gives a sharp turn, which is held at 25 degrees.
        Assert.Equal(25, Steer(), 3);
        Do("hit AI_Script FL_Collider");
        Assert.Equal(new Vector3(8, 0, 5), Find("car1").GetComponent<Rigidbody>().velocity);
        Script<AI_Script>().stopCar();
        Assert.Equal(Vector3.zero, car.GetComponent<Rigidbody>().velocity);
        Assert.False(car.GetComponent<Rigidbody>().useGravity);
        // The recorded time should be the clock one frame back, minus one second.
        Do("AI_Script.FinishTime");
        Assert.Equal(Time.time - Engine.FrameTime - 1, AI_Script.RaceFinishTime, 3);
    }

    [Fact]
    public void AnOpponentSwitchesChainOnceWhenItsRayMeetsABody()
    {
        Race(1, 0, "Simple");
        AI_Script driver = Script<AI_Script>();
        // No switch has happened after 200 frames. By 320 frames the chain has switched, and it
        // stays switched at 380.
        Do("200");
        Assert.False(Field<bool>(driver, "secondRoute"));
        Do("120");
        Assert.True(Field<bool>(driver, "secondRoute"));
        Do("60");
        Assert.True(Field<bool>(driver, "secondRoute"));
    }

    [Fact]
    public void AStuckOpponentTurnsBackOnCourse()
    {
        Race(1, 0, "Simple");
        Transform car = Find("AI_Script").transform;
        // After the checkpoint entry and 170 frames the car still faces straight ahead. Within 20
        // more frames it turns to face the next checkpoint.
        Do("enter AI_Script WayPoint_1", "170");
        Assert.Equal(Quaternion.identity, car.rotation);
        Do("20");
        Vector3 toCheckpoint = (WayPoint2.start.next.transform.position - car.position).normalized;
        // Only the horizontal parts are compared, so a value of 1 means the car's heading lines up
        // with the direction to the checkpoint on the ground plane.
        Assert.Equal(1, toCheckpoint.x * car.forward.x + toCheckpoint.z * car.forward.z, 3);
    }

    [Fact]
    public void SteeringIsClampedAndDragFollowsTheTurnAndTheNamedCheckpoints()
    {
        // Each row holds the next checkpoint's name, a speed, and the drag expected on the first
        // and second car. For example, "WayPoint_2" at speed 90 gives 25 on the first car and 20
        // on the second.
        object[][] cases =
        {
            new object[] { "WayPoint_2", 90f, 25f, 20f }, new object[] { "WayPoint_2", 30f, 4f, 4f },
            new object[] { "WayPoint_2", 8f, 0f, 0f }, new object[] { "WayPoint_9", 30f, 1.2f, 1.2f },
            new object[] { "WayPoint_9", 15f, 4f, 4f }, new object[] { "WayPoint_36", 30f, 1.4f, 1.4f },
            new object[] { "WayPoint_38", 30f, 1.4f, 1.4f }, new object[] { "WayPoint_59", 30f, 1.2f, 1.2f },
        };
        Race(1, 0, "Simple");
        Do("185", "enter AI_Script WayPoint_1", "enter AI_Script1 WayPoint_1");
        Assert.Equal(25, Steer(), 3);
        Rigidbody first = Find("AI_Script").GetComponent<Rigidbody>(), second = Find("AI_Script1").GetComponent<Rigidbody>();
        foreach (object[] c in cases)
        {
            // Both chains' next checkpoint is renamed, so the drag rule that depends on the name
            // is exercised for both cars in the same frame.
            WayPoint2.start.next.name = WayPoint.start.next.name = (string)c[0];
            first.velocity = second.velocity = Vector3.forward * (float)c[1];
            // One frame lets each script recompute its drag from the new speed and name.
            Do("1");
            Assert.Equal((float)c[2], first.drag);
            Assert.Equal((float)c[3], second.drag);
        }
    }

    [Fact]
    public void ACheckpointTargetsItselfFromAfarAndTheNextOneFromNearby()
    {
        Race(1, 0, "Simple");
        WayPoint point = WayPoint.start;
        Vector3 here = point.transform.position, next = point.next.transform.position;
        Vector3 far = here + new Vector3(0, 0, -30), near = here + new Vector3(0, 0, -5);
        // From 30 units back the checkpoint aims at itself. From 5 units back it aims at the next
        // checkpoint.
        Assert.Equal(here, point.CalculateTargetPosition(far));
        Assert.Equal(next, point.CalculateTargetPosition(near));
        // A distance of 0 between unit vectors means the returned rotation faces exactly toward
        // the target.
        Assert.Equal(0, Vector3.Distance((here - far).normalized, point.CalculateTargetRotation(far) * Vector3.forward), 3);
        Assert.Equal(0, Vector3.Distance((next - near).normalized, point.CalculateTargetRotation2(near) * Vector3.forward), 3);
    }
}
