/*
 * Checks the countdown text shown before a race and the scripts that follow targets or waypoints
 * in scene 1. Each step of the countdown is checked after another 60 frames. The following car
 * moves to its next target only on every second trigger it enters. A separate test checks that
 * mouse input turns the camera.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CountdownAndFollowTests : Game
{
    [Fact]
    public void TheCountdownShowsGetReadyThreeTwoOneGoAndThenStartsTheRace()
    {
        // The flag is set beforehand so the test can show that loading the race clears it.
        Timer_Script.startRace = true;
        Race(1, 0, "Simple");
        // Engine.gui holds only the text drawn during the last frame, so the list empties once
        // nothing is drawn.
        Assert.Equal(new[] { "GET READY", "3" }, Engine.gui);
        Assert.False(Timer_Script.startRace);
        Do("60");
        Assert.Equal("2", Engine.gui[1]);
        Do("60");
        Assert.Equal("1", Engine.gui[1]);
        Assert.False(Timer_Script.startRace);
        Do("60");
        Assert.Equal("GO", Engine.gui[1]);
        Assert.True(Timer_Script.startRace);
        Do("60");
        Assert.Empty(Engine.gui);
    }

    [Fact]
    public void FollowSpeedsUpMovesTowardItsTargetSpinsItsWheelsAndMovesOnEveryTwoTriggers()
    {
        Race(1);
        Transform car = Find("follow").transform;
        Vector3 first = Find("target1").transform.position, second = Find("target2").transform.position;
        Do("120");
        Assert.True(Find("player").GetComponent<Animator>().enabled);
        Assert.NotEqual(Quaternion.identity, Find("Wheel1").transform.rotation);
        // Only directions from the origin are compared, because the car is still on its way to the
        // first target.
        Assert.Equal(0, Vector3.Distance(car.position.normalized, first.normalized), 3);
        Do("enter follow target1", "20");
        // One trigger on target1 does not move the follower on to the next target.
        Assert.Equal(0, Vector3.Distance(car.position.normalized, first.normalized), 3);
        Vector3 from = car.position;
        Do("enter follow target1", "20");
        // The second trigger does, and the car now heads from its current spot toward target2.
        Assert.Equal(0, Vector3.Distance((car.position - from).normalized, (second - from).normalized), 3);
        Do("enter follow target2", "enter follow target2", "enter follow target3", "enter follow target3", "240");
        Assert.Equal(Find("target3").transform.position, car.position);
    }

    [Fact]
    public void FollowWaypointsStandsOnEachWaypointAsTriggersCome()
    {
        Race(1);
        Transform mover = Find("followwaypoints").transform;
        Assert.Equal(Find("waypoint1").transform.position, mover.position);
        Do("enter followwaypoints target1");
        Assert.Equal(Find("waypoint2").transform.position, mover.position);
        Do("enter followwaypoints target1");
        Assert.Equal(Find("waypoint3").transform.position, mover.position);
    }

    [Fact]
    public void TheMouseTurnsTheCamera()
    {
        Race(1);
        Do("mouse 1 2");
        Vector3 angles = Find("camera").transform.eulerAngles;
        // An x of 350 is a 10 degree pitch wrapped into the 0..360 range.
        Assert.Equal(350, angles.x, 2);
        Assert.Equal(5, angles.y, 2);
    }
}
