using UnityEngine;
using Xunit;

public class GarageTests : Game
{
    [Fact]
    public void BuyingACarPaysItsPriceOwnsAndSelectsIt()
    {
        Do("play", "next", "buy");
        Assert.Equal(97000 - 20000, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectedcar"));
        Assert.False(Shown("locke"));
    }
}
