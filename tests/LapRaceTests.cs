/*
 * Checks the lap race on "Simple": the finish-line trigger must be entered twice before the
 * results panel shows. The test also covers the order of the finisher board, and that restart and
 * home both set the time scale back to 1.
 */
using UnityEngine;
using Xunit;

public class LapRaceTests : Game
{
    /// <summary>
    /// Rivals that fill the board below the player, in place order.
    /// </summary>
    static readonly string[] rivals = { "Deadpool", "Philips", "Joseph", "Mark", "Hendrick" };

    [Fact]
    public void TheSecondPassOfTheFinishEndsTheRaceAndRestartAndHomeRunTimeAgain()
    {
        Race(1, 0, "Simple");
        Do("enter finishline car1", "10");
        Assert.False(Shown("gamefinish"));
        Do("enter finishline car1");
        Assert.True(Shown("gamefinish"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Player", Text("text1"));
        Do("lapcounter.restart");
        Assert.Equal("Simple", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);
        Do("enter finishline car1", "enter finishline car1", "lapcounter.Home");
        Assert.Equal("Mainmenu", Engine.sceneName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheBoardListsTheFinishersThenTheRivalsLeft()
    {
        for (int before = 0; before < 6; before++)
        {
            Race(1, 0, "Simple");
            for (int i = 0; i < before; i++) PlayerManager.playerList.Add("AI" + i);
            Do("enter finishline car1", "enter finishline car1");
            for (int place = 1; place <= 6; place++)
            {
                // For example, with two AIs before the player, places 1 and 2 are "AI0" and "AI1",
                // place 3 is "Player", and places 4 to 6 are rivals[2] to rivals[4].
                string expected = place <= before ? "AI" + (place - 1) : place == before + 1 ? "Player" : rivals[place - 2];
                Assert.Equal(expected, Text("text" + place));
            }
        }
    }
}
