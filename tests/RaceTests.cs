/*
 * Drives the racing scene through the Game base class: each test starts a run with Race, feeds it
 * event names and numeric arguments with Do, then reads what is shown, text fields, the tiltscript
 * counters, PlayerPrefs and the Engine record. The tests cover which car is shown and its top
 * speed, the driving controls, distance and score, close-call levels, crashes and their payout,
 * the pause menu buttons and the timed mode.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
    /// <summary>
    /// Expected top speeds for cars 1 to 8, indexed by car number minus one, so car 5 reads
    /// tops[4], which is 160.
    /// </summary>
    static readonly int[] tops = { 110, 120, 130, 150, 160, 170, 180, 200 };

    [Fact]
    public void TheChosenCarIsShownPaintedAndLabelledWithItsTopSpeed()
    {
        Race(5);
        Assert.True(Shown("car5"));
        Assert.False(Shown("car1") || Shown("car4") || Shown("car8"));
        // The chosen car's renderer material carries the same number as the car, Material5 here.
        Assert.Equal("Material5", Find("car5").GetComponent<Renderer>().material.name);
        Assert.Equal("160", Text("hstext"));
    }

    [Fact]
    public void TheCarAcceleratesBrakesCoastsAndSteersByButtonsAndTilt()
    {
        Race(1);
        Transform car = Find("car1").transform;
        // Holding race lifts car 1 to its top speed of 110, braking then drops it to 30, and
        // releasing the brake lets it climb back to 70.
        Do("racepressed", "150");
        Assert.Equal("110", Text("speedtext"));
        Assert.True(car.position.z > 50);
        Do("breakpressed", "150");
        Assert.Equal("30", Text("speedtext"));
        Do("breakrelease", "100");
        Assert.Equal("70", Text("speedtext"));
        float x = car.position.x;
        // The left button moves the car 0.15 left. Releasing it with a 0.5 tilt brings the car
        // back to x. The right button then adds 0.3, and a -0.5 tilt after that leaves the car at
        // x + 0.3.
        Do("leftbutton");
        Assert.Equal(x - 0.15f, car.position.x, 3);
        Do("buttonup", "tiltx 0.5");
        Assert.Equal(x, car.position.x, 3);
        Do("rightbutton");
        Assert.Equal(x + 0.3f, car.position.x, 3);
        Do("tiltx -0.5");
        Assert.Equal(x + 0.3f, car.position.x, 3);
    }

    [Fact]
    public void EachCarHasItsOwnTopSpeedAndBrakingFloor()
    {
        for (int car = 1; car <= 8; car++)
        {
            // Each pass calls Race with the next car, so all eight cars are checked in one test.
            Race(car);
            Do("racepressed", "250");
            Assert.Equal(tops[car - 1].ToString(), Text("speedtext"));
            Do("breakpressed", "250");
            // Under full braking, car 2 bottoms out at 40 and every other car at 30.
            Assert.Equal(car == 2 ? "40" : "30", Text("speedtext"));
        }
    }

    [Fact]
    public void DistanceScoreAndDistanceAbove100AreCounted()
    {
        Race(1);
        // With no input, the run reads 0.2 km and a score of 11 after 610.
        Do("610");
        Assert.Equal("0.2", Text("kmtext"));
        Assert.Equal("11", Text("totalscoretext"));
        Do("hit car1 trafficcar(Clone)");
        // The first run never goes above 100, so the crash screen reports 0. The second run brakes
        // between two race pushes and reports 0.2.
        Assert.Equal("0", Text("gameover_100KM"));
        Race(1);
        Do("racepressed", "300", "breakpressed", "60", "racepressed", "60");
        Do("hit car1 trafficcar(Clone)");
        Assert.Equal("0.2", Text("gameover_100KM"));
    }

    [Fact]
    public void CloseCallsRaiseTheLevelShowItsPopupAndPay()
    {
        Race(1);
        // A traffic exit counts as one close call and shows the level-1 popup.
        Do("exit car1 trafficcar(Clone)");
        Assert.Equal(1, tiltscript.closecalls);
        Assert.True(Shown("score1"));
        int before = int.Parse(Text("totalscoretext"));
        Do("60");
        Assert.False(Shown("score1"));
        // Once the popup has gone, the score has grown by 101: the 100 for the close call plus 1.
        Assert.Equal(before + 100 + 1, int.Parse(Text("totalscoretext")));
    }

    [Fact]
    public void CloseCallLevelStopsAtFiveAndTheStreakEndsAfterTenSeconds()
    {
        Race(1);
        for (int i = 0; i < 6; i++) Do("exit car1 trafficcar(Clone)");
        // Six close calls leave the level capped at 5.
        Assert.Equal(5, tiltscript.score);
        Assert.True(Shown("score5"));
        // The level still holds at 5 after 530. Twenty more reset it to 0, and the next traffic
        // pass starts again at 1.
        Do("530");
        Assert.Equal(5, tiltscript.score);
        Do("20");
        Assert.Equal(0, tiltscript.score);
        Do("exit car1 trafficcar(Clone)");
        Assert.Equal(1, tiltscript.score);
    }

    [Fact]
    public void OnlyTrafficPassesCountAsCloseCalls()
    {
        Race(1);
        // Exits from a finish line and a way point leave both counters at 0.
        Do("exit car1 finishline", "exit car1 WayPoint_3");
        Assert.Equal(0, tiltscript.closecalls);
        Assert.Equal(0, tiltscript.score);
    }

    [Fact]
    public void HittingTrafficEndsTheRunAndPaysTheGrandTotalOnce()
    {
        Race(1);
        // There is one close call before the crash, so the grand total is the game-over score plus
        // 1.
        Do("120", "exit car1 trafficcar(Clone)", "60", "hit car1 trafficcar(Clone)");
        Assert.True(tiltscript.Gameover);
        Assert.True(Shown("Gameoverview"));
        Assert.Equal("1", Text("gameover_closecalls"));
        int total = int.Parse(Text("grandtotaltext"));
        Assert.Equal(int.Parse(Text("gameover_score")) + 1, total);
        // The grand total is stored under totalcoins. Running 120 more after game over must not
        // pay it a second time.
        Assert.Equal(total, PlayerPrefs.GetInt("totalcoins"));
        Do("120");
        Assert.Equal(total, PlayerPrefs.GetInt("totalcoins"));
    }

    [Fact]
    public void PauseContinueRestartHomeAndMoreGames()
    {
        Race(1);
        // Pausing sets timeScale to 0, and the score must not change across 300 while paused.
        Do("pause", "1");
        Assert.True(Shown("pausemenu"));
        Assert.Equal(0, Time.timeScale);
        string score = Text("totalscoretext");
        Do("300", "continuebtn", "1");
        Assert.False(Shown("pausemenu"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(score, Text("totalscoretext"));
        Do("hit car1 trafficcar(Clone)");
        // Restart is checked by the Engine load count growing by one.
        int loads = Engine.loads;
        Do("tiltscript.restart");
        Assert.Equal(loads + 1, Engine.loads);
        Assert.False(tiltscript.Gameover);
        Assert.False(Shown("Gameoverview"));
        Do("tiltscript.moregame");
        // More games records exactly one url.
        Assert.Single(Engine.urls);
        // Restarting from the pause menu must put timeScale back to 1.
        Do("pause", "tiltscript.restart", "1");
        Assert.Equal(1, Time.timeScale);
        Do("pause", "tiltscript.Home");
        Assert.Equal("Mainmenu", Engine.sceneName);
        // After going Home to Mainmenu and playing again, no gui calls are recorded and the new
        // run's score reads 5 after 300.
        Do("play", "play", "300");
        Assert.Equal("", string.Join("", Engine.gui));
        Assert.Equal("5", Text("totalscoretext"));
    }

    [Fact]
    public void TimedModeShowsTheTimeLeftCountsDownAndEndsTheRun()
    {
        // A second Race argument of 2 gives the timed mode, whose countdown starts at 99.
        Race(1, 2);
        Assert.True(Shown("timeleft"));
        Assert.Equal("99", Text("timeremain"));
        Do("50");
        Assert.Equal("98", Text("timeremain"));
        // The run survives 4750 but ends within the next 120, with the timer at 0.
        Do("4700");
        Assert.False(tiltscript.Gameover);
        Do("120");
        Assert.True(tiltscript.Gameover);
        Assert.Equal("0", Text("timeremain"));
        Assert.True(Shown("Gameoverview"));
        Assert.Equal("4", Text("gameover_oppositedirection"));
        // The grand total of 85 exceeds the score of 81 by 4, the count shown for
        // opposite-direction passes, and 85 is stored as coins.
        Assert.Equal(new[] { "81", "85" }, new[] { Text("gameover_score"), Text("grandtotaltext") });
        Assert.Equal(85, PlayerPrefs.GetInt("totalcoins"));
        // Mode 0 hides the countdown.
        Race(1, 0);
        Assert.False(Shown("timeleft"));
    }
}
