/*
 * Checks the traffic in a run: which traffic set the game mode shows, how that set moves, and how
 * it stops on pause and game over. It also checks how the spawners release cars. Spawned collects
 * the spawned cars from Engine.Objects by their clone name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficTests : Game
{
    static GameObject[] Spawned()
    {
        return Engine.Objects.Where(go => go.name == "trafficcar(Clone)").ToArray();
    }

    [Fact]
    public void TheGameModePicksTheTrafficSetWhichMovesAndStopsOnPauseAndGameOver()
    {
        // Mode 1 shows oppositeway and mode 0 shows oneway2.
        Race(1, 1);
        Assert.True(Shown("oppositeway"));
        Assert.False(Shown("oneway2"));
        Race(1, 0);
        Assert.True(Shown("oneway2"));
        Assert.False(Shown("oppositeway"));
        Transform set = Find("oneway2").transform;
        float z = set.position.z;
        Do("10");
        // The set moves 3 over 10. After a pause, continuing moves it 0.3, and after a crash it
        // stays put.
        Assert.Equal(z + 3f, set.position.z, 3);
        Do("pause", "10");
        z = set.position.z;
        Do("continuebtn");
        Assert.Equal(z + 0.3f, set.position.z, 3);
        Do("hit car1 trafficcar(Clone)", "10");
        Assert.Equal(z + 0.3f, set.position.z, 3);
    }

    [Fact]
    public void SpawnersSendACarAtOnceAndThenEveryMaxtimeEachInItsDirection()
    {
        Race(1);
        GameObject[] cars = Spawned();
        // Three spawners each send one car at once, moving forward, back and left at a speed of
        // 10.
        Assert.Equal(3, cars.Length);
        Assert.Equal(new[] { Vector3.forward * 10, Vector3.back * 10, Vector3.left * 10 }, cars.Select(c => c.GetComponent<Rigidbody>().velocity));
        float z = cars[0].transform.position.z;
        Do("60");
        Assert.Equal(z + 10, cars[0].transform.position.z, 1);
        Do("110");
        // The count stays at 3 after 110 more and reaches 6 after another 10, as each spawner
        // sends its next car.
        Assert.Equal(3, Spawned().Length);
        Do("10");
        Assert.Equal(6, Spawned().Length);
    }
}
