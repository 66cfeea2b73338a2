/*
 * Checks the garage scene that "play" opens from the main menu. It covers browsing the eight cars,
 * buying them with coins saved in PlayerPrefs, paying 500 per stat upgrade, and the buttons that
 * leave for a race, free roam or the menu. Each test starts with cleared settings, which gives
 * 97000 coins and only car 1 owned.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Game
{
    /// <summary>
    /// Prices of cars 2 to 8 in order, so car n costs prices[n - 2].
    /// </summary>
    static readonly int[] prices = { 20000, 50000, 100000, 300000, 500000, 700000, 850000 };

    [Fact]
    public void BrowsingShowsEachCarWithItsSpecNumberStatsLockAndPrice()
    {
        Do("play", "next");
        Assert.Equal("2", Text("bikenumber"));
        Assert.True(Shown("car2") && Shown("spec2") && Shown("locke") && Shown("price1") && Shown("buybtn"));
        Assert.False(Shown("car1") || Shown("spec1"));
        // These are car 2's base speed, handling and braking values.
        Assert.Equal(new[] { 0.75f, 0.65f, 0.6f }, new[] { Slider("speed"), Slider("handling"), Slider("braking") });
        Do("next", "next");
        Assert.Equal("4", Text("bikenumber"));
        Assert.True(Shown("buybtngray"));
        // Reaching car 4 is expected to show the interstitial ad once.
        Assert.Equal(1, Script<AdmobVNTIS_Interstitial>().shown);
        Do("previous", "previous", "previous");
        // Car 1 is owned, so it has no price tag or lock, and its upgrade buttons are live.
        Assert.False(Shown("playbtninactive") || Shown("price1") || Shown("price3"));
        Assert.False(Shown("speed_btn_gray") || Shown("handling_btn_gray") || Shown("brake_btn_gray"));
        Assert.True(Shown("speed_btn"));
        Assert.Equal(0.7f, Slider("speed"));
    }

    [Fact]
    public void NextAndPreviousStopAtTheEnds()
    {
        Do("play", "previous");
        Assert.Equal("1", Text("bikenumber"));
        // Nine presses from car 1 stop at car 8, the last one.
        for (int i = 0; i < 9; i++) Do("next");
        Assert.Equal("8", Text("bikenumber"));
        Do("previous");
        Assert.Equal("7", Text("bikenumber"));
    }

    [Fact]
    public void BuyingACarPaysItsPriceOwnsAndSelectsIt()
    {
        Do("play");
        Assert.Equal("97000", Text("totalcoins"));
        Do("next", "buy");
        // 97000 minus car 2's 20000.
        Assert.Equal("77000", Text("totalcoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectedcar"));
        Assert.False(Shown("locke") || Shown("price1"));
        Do("speedplus", "back", "play");
        // One speed upgrade costs 500. The total is read again after reopening the garage.
        Assert.Equal("76500", Text("totalcoins"));
    }

    [Fact]
    public void EachCarIsBoughtWithExactlyItsPriceAndNotWithOneCoinLess()
    {
        Do("play");
        for (int car = 2; car <= 8; car++)
        {
            Do("next");
            // Coins are set one below the price, so the buy must fail and leave the car unowned.
            PlayerPrefs.SetInt("totalcoins", prices[car - 2] - 1);
            Do("buy");
            Assert.Equal(0, PlayerPrefs.GetInt("car" + car));
            Assert.True(Shown("buybtngray"));
            PlayerPrefs.SetInt("totalcoins", prices[car - 2]);
            // A frame passes so the buy button can refresh to match the new balance.
            Do("1");
            Assert.True(Shown("buybtn"));
            Do("buy");
            Assert.Equal(1, PlayerPrefs.GetInt("car" + car));
            // Buying at exactly the price leaves no coins.
            Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        }
    }

    [Fact]
    public void UpgradesCostFiveHundredEachPerCarAndRaiseTheSliders()
    {
        Do("play", "speedplus", "handlingplus", "brakingplus");
        Assert.Equal(97000 - 1500, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(new[] { 0.8f, 0.7f, 0.7f }, new[] { Slider("speed"), Slider("handling"), Slider("braking") });
        // Upgrades are stored per car, so buying for car 1 leaves car 2's speed at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("car2speed"));
        PlayerPrefs.SetInt("totalcoins", 499);
        Do("next", "buy");
        // With 499 coins car 2 cannot be bought, so ownership is forced here. The next upgrade
        // must then fail for lack of 500 coins and gray out its button.
        PlayerPrefs.SetInt("car2", 1);
        Do("speedplus");
        Assert.Equal(0, PlayerPrefs.GetInt("car2speed"));
        Assert.True(Shown("speed_btn_gray"));
    }

    [Fact]
    public void SelectPlayFreeRoamBackAndAlert()
    {
        Do("play", "alert");
        Assert.Contains("Some Random Text", Engine.gui);
        Do("select");
        Assert.Equal("Location", Engine.sceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("selectedcar"));
        Do("back", "next", "next", "play");
        // Play goes to the race with the car shown. Here that is car 3, even though car 3 was
        // never bought.
        Assert.Equal("Simple", Engine.sceneName);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedcar"));
        Do("tiltscript.Home", "play", "freeroam");
        Assert.Equal("SimpleFree", Engine.sceneName);
        Do("tiltscript.Home", "play", "back");
        Assert.Equal("Mainmenu", Engine.sceneName);
    }

    [Fact]
    public void SelectingACarNotOwnedKeepsTheChoiceAndTheGarage()
    {
        Do("play", "next", "select");
        // Select on a car not owned leaves the saved choice at its cleared default of 0.
        Assert.Equal(0, PlayerPrefs.GetInt("selectedcar"));
        Assert.Equal("Garage", Engine.sceneName);
    }

    [Fact]
    public void TheGarageOpensOnTheCarLastChosen()
    {
        Do("play");
        Assert.Equal("1", Text("bikenumber"));
        // Car 8 is marked owned so it can be selected, then the menu is left and the garage is
        // reopened.
        PlayerPrefs.SetInt("car8", 1);
        for (int i = 0; i < 7; i++) Do("next");
        Do("select", "back", "back");
        Assert.Equal("Mainmenu", Engine.sceneName);
        Do("play");
        Assert.Equal("8", Text("bikenumber"));
        Assert.True(Shown("car8"));
    }
}
