/*
 * Walks the menus from play through the track choice and the game mode choice. It checks what each
 * choice stores in PlayerPrefs, which lock overlays and buttons show for a given coin balance, and
 * which scene loads. The stored keys levelselected and gamemode carry the choices forward to the
 * final play step, which opens the matching track scene.
 */
using UnityEngine;
using Xunit;

public class TrackTests : Game
{
    [Fact]
    public void ChoosingATrackSavesItAndNextOpensTheGameMode()
    {
        // Rainy saves 2, city 3 and highway 1, and the coin display starts at 97000.
        Do("play", "select", "rainyselected");
        Assert.Equal(2, PlayerPrefs.GetInt("levelselected"));
        Assert.Equal("97000", Text("totalcoins"));
        Do("cityselected");
        Assert.Equal(3, PlayerPrefs.GetInt("levelselected"));
        // Unselecting city leaves no track chosen, so next stays grey until highway is picked.
        Do("cityunselected");
        Assert.True(Shown("nextgray"));
        Assert.False(Shown("nextplay"));
        Do("highwayselected");
        Assert.Equal(1, PlayerPrefs.GetInt("levelselected"));
        Assert.True(Shown("nextplay"));
        // Back from the track screen returns to Garage, while next opens GameMode.
        Do("back");
        Assert.Equal("Garage", Engine.sceneName);
        Do("select", "next");
        Assert.Equal("GameMode", Engine.sceneName);
    }

    [Fact]
    public void TracksShowLockedBuyableOrOpenByCoinsAndTheirKey()
    {
        Do("play", "select");
        // Each balance is written straight into PlayerPrefs and followed by Do("1") before the
        // overlays are read.
        PlayerPrefs.SetInt("totalcoins", 15000);
        Do("1");
        // At 15000, rainy is buyable while city stays grey, and one coin less greys rainy. City
        // becomes buyable somewhere between 29999 and 45000.
        Assert.True(Shown("rainylocked") && Shown("citylockedgray"));
        Assert.False(Shown("rainylockedgray") || Shown("citylocked"));
        PlayerPrefs.SetInt("totalcoins", 14999);
        Do("1");
        Assert.True(Shown("rainylockedgray"));
        Assert.False(Shown("rainylocked"));
        PlayerPrefs.SetInt("totalcoins", 29999);
        Do("1");
        Assert.True(Shown("citylockedgray"));
        PlayerPrefs.SetInt("totalcoins", 45000);
        Do("1");
        Assert.True(Shown("citylocked"));
        Assert.False(Shown("citylockedgray"));
        // Buying both tracks from 45000 leaves 0, so together they cost 45000. Afterwards both
        // show open, with their locks and offers hidden.
        Do("buyrainy", "buycity");
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        Assert.True(Shown("rainy") && Shown("city"));
        Assert.False(Shown("rainylocked") || Shown("rainylockedgray") || Shown("offer1") || Shown("citylocked") || Shown("offer2"));
    }

    [Fact]
    public void ChoosingAGameModeSavesIt()
    {
        // Two-direction saves 1, time 2, free 3 and one-direction 0, and unselecting free greys
        // the next button.
        Do("play", "select", "next", "twodirection");
        Assert.Equal(1, PlayerPrefs.GetInt("gamemode"));
        Assert.Equal("97000", Text("coins"));
        Do("time");
        Assert.Equal(2, PlayerPrefs.GetInt("gamemode"));
        Assert.True(Shown("timed2"));
        Do("free");
        Assert.Equal(3, PlayerPrefs.GetInt("gamemode"));
        Do("freeunselect");
        Assert.True(Shown("nextbtngray"));
        Assert.False(Shown("nextbtn"));
        Do("onedirection");
        Assert.Equal(0, PlayerPrefs.GetInt("gamemode"));
        Assert.True(Shown("nextbtn"));
    }

    [Fact]
    public void PlayOpensTheTrackChosenBeforeAndBackTheTrackChoice()
    {
        // The scenes and choices arrays are paired by index: highway loads level1, rainy loads
        // Rain_level and city loads citylevel.
        string[] scenes = { "level1", "Rain_level", "citylevel" };
        string[] choices = { "highwayselected", "rainyselected", "cityselected" };
        for (int i = 0; i < 3; i++)
        {
            // Each pass calls Host.Start before running its menu path.
            Host.Start();
            Do("play", "select", choices[i], "next", "Gamemodescript.play");
            Assert.Equal(scenes[i], Engine.sceneName);
        }
        Host.Start();
        // Back from the mode screen leads to Location.
        Do("play", "select", "next", "back");
        Assert.Equal("Location", Engine.sceneName);
    }
}
