using UnityEngine;
using Xunit;
using static Host;

public class MenuTests : GameTest
{
    [Fact]
    public void WeatherButtonCyclesTheSkyboxAndStoresIt()
    {
        Load("Mainmenuescene");
        Frames(1);
        var weather = Get<Changeweather>("WeatherButton");
        Assert.Equal("Sunny", RenderSettings.skybox.name);
        weather.ChangeWeather();
        weather.ChangeWeather();
        Assert.Equal(("Night", 2), (RenderSettings.skybox.name, PlayerPrefs.GetInt("skybox")));
        weather.ChangeWeather();
        Assert.Equal(("Sunny", 0), (RenderSettings.skybox.name, PlayerPrefs.GetInt("skybox")));
    }
}
