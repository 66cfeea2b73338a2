/*
 * Checks the main menu: play opens the garage, the settings panel opens and closes, and the
 * steering and mute choices are saved to PlayerPrefs and shown by their buttons. It also covers
 * the URL buttons, exit, and the ad buttons that call the ad script. The steering test follows the
 * choice into a race, which is opened by two "play" presses through the garage.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void PlayOpensTheGarage()
    {
        Do("play");
        Assert.Equal("Garage", Engine.sceneName);
    }

    [Fact]
    public void SettingOpensThePanelAndBackClosesIt()
    {
        Do("Setting");
        Assert.True(Shown("setting"));
        Do("settingbackbtn");
        Assert.False(Shown("setting"));
    }

    [Fact]
    public void SteeringChoiceIsSavedShownAndObeyedByTheRace()
    {
        // A frame runs after the choice so the buttons can update.
        Do("touch", "1");
        Assert.Equal(1, PlayerPrefs.GetInt("steering"));
        Assert.True(Shown("touchbtn"));
        Assert.False(Shown("tiltbtn"));
        Do("play", "play");
        // Touch steering shows the left and right buttons and the first brake button. Tilt
        // steering shows the second brake button instead.
        Assert.True(Shown("lrbuttons"));
        Assert.True(Shown("brake1"));
        Assert.False(Shown("brake2"));

        Do("tiltscript.Home", "tilt", "1");
        Assert.Equal(0, PlayerPrefs.GetInt("steering"));
        Assert.True(Shown("tiltbtn"));
        Assert.False(Shown("touchbtn"));
        Do("play", "play");
        Assert.False(Shown("lrbuttons"));
        Assert.True(Shown("brake2"));
        Assert.False(Shown("brake1"));
    }

    [Fact]
    public void MuteAndUnmuteSaveTheChoiceAndSetTheVolume()
    {
        Do("unmute");
        // "unmute" stores 1 and sets full volume. "mute" stores 0 and sets silence.
        Assert.Equal(1, PlayerPrefs.GetInt("mute"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("unmutebtn"));
        Assert.False(Shown("mutebtn"));
        Do("mute");
        Assert.Equal(0, PlayerPrefs.GetInt("mute"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("mutebtn"));
        Assert.False(Shown("unmutebtn"));
    }

    [Fact]
    public void MoreGamesAndRateUsOpenTheirUrlAndExitQuits()
    {
        Do("moregame", "rateus");
        // Each of the two buttons adds one URL to Engine.urls.
        Assert.Equal(2, Engine.urls.Count);
        Do("Exit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AdButtonsReachTheAdPlugin()
    {
        AdmobVNTIS ads = Script<AdmobVNTIS>();
        Do("tap clickToShowBanner");
        Assert.True(ads.bannerShown);
        Do("tap clickToHideBanner");
        Assert.False(ads.bannerShown);
        Do("tap clickToShowMargin");
        Assert.Equal(0.3f, ads.marginTop);
        Assert.Equal(0.3f, ads.marginLeft);
        Do("tap clickToShowMarginAndThenAlign");
        // The later tap replaces the earlier margins with 0.1 on top and leaves the bottom rule
        // alone.
        Assert.Equal(0.1f, ads.marginTop);
        Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, ads.rules);
        Do("tap clickToShowRules");
        // This tap replaces the rule list with these two rules.
        Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, ads.rules);
        Do("tap clicktoloadinterstitial");
        Assert.Equal(1, Script<AdmobVNTIS_Interstitial>().shown);
    }
}
