/*
 * Checks the Preloader and main menu scenes: the delayed scene loads, panel switching, the quit
 * flow, the ad calls, and the character, skin, course and weather choices along with the prefs
 * they store. Ad effects are read from the captured log, where AdmobAds writes "Ads: " followed by
 * the call's name. Scene changes are read from SceneManager.current after waits that fall on
 * either side of each delay.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests : GameTest
{
    /// <summary>
    /// Every menu test starts here: the main menu scene is loaded and one frame runs before any
    /// reads.
    /// </summary>
    static void LoadMenu()
    {
        Load("Mainmenuescene");
        Frames(1);
    }

    [Fact]
    public void PreloaderLoadsTheMenuOneSecondAfterThePress()
    {
        Load("Preloader");
        Frames(1);
        // Loading the Preloader sets the frame rate to 60 and shows the top centre banner.
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Contains("Ads: ShowTopCentreBanner", Log);
        // The press sets the button sound to the clip named Heavy and shows the loading panel. The
        // menu scene loads between 0.9 and 1.1 seconds later.
        Get<PreloaderGolf>("Preloader").GotoMainMenue();
        Assert.Equal("Heavy", Get<AudioSource>("ButtonSound").clip.name);
        Assert.True(Obj("LoadingPanel").activeSelf);
        Seconds(0.9f);
        Assert.Equal("Preloader", SceneManager.current);
        Seconds(0.2f);
        Assert.Equal("Mainmenuescene", SceneManager.current);
    }

    [Fact]
    public void PanelButtonShowsOnlyItsPanel()
    {
        LoadMenu();
        // A fresh profile reads player 1 once the menu has loaded.
        Assert.Equal(1, PlayerPrefs.GetInt("player"));
        Get<ActionEvents>("CharacterSelection_modeButton").SetPanelManager();
        Assert.Equal("Heavy", Get<AudioSource>("ButtonSound").clip.name);
        Assert.False(Obj("PlayGameButton").activeSelf);
        Assert.True(Obj("BackButton").activeSelf);
        // Each MenuePanels value names an animator object "<value>Panel" and a bool of the same
        // name. Only the chosen panel's bool may be true.
        foreach (MenuePanels panel in Enum.GetValues(typeof(MenuePanels)))
            Assert.Equal(panel == MenuePanels.CharacterSelection_mode, Get<Animator>(panel + "Panel").GetBool(panel.ToString()));
        Assert.True(Get<Animator>("MenuCamera").GetBool("CharacterSelection_mode"));

        Get<ActionEvents>("MainMenu_modeButton").SetPanelManager();
        Assert.True(Obj("PlayGameButton").activeSelf);
        Assert.False(Get<Animator>("MenuCamera").GetBool("CharacterSelection_mode"));
        Assert.True(Get<Animator>("MenuCamera").GetBool("MainMenu_mode"));
        // TopButton hides the back button again.
        Get<ActionEvents>("TopButton").SetPanelManager();
        Assert.False(Obj("BackButton").activeSelf);
    }

    [Fact]
    public void ExitAsksThenQuits()
    {
        LoadMenu();
        var menu = Get<MenuePanelManager>("EventSystem");
        // ExitGame only raises the Exit panel. ExitYesNo(false) lowers it without quitting, and
        // only true sets Application.quitRequested. The flag is then reset so the pause menu's
        // exit inside a hole is checked on its own.
        menu.ExitGame();
        Assert.True(Get<Animator>("ExitPanel").GetBool("Exit"));
        menu.ExitYesNo(false);
        Assert.False(Get<Animator>("ExitPanel").GetBool("Exit"));
        Assert.False(Application.quitRequested);
        menu.ExitYesNo(true);
        Assert.True(Application.quitRequested);

        Application.quitRequested = false;
        StartHole();
        Get<PauseButtonContrller>("PauseButton").exitgame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void UnityAdButtonAsksTheAdService()
    {
        LoadMenu();
        // AdmobAds.UnityCall logs "Ads: UnityCall" before it shows the Unity ad, so that line
        // shows the button reached the ad service.
        Get<MenuePanelManager>("EventSystem").TryUnityAdd();
        Assert.Contains("Ads: UnityCall", Log);
    }

    [Fact]
    public void CharacterStepsWithinTheModelsAndIsStored()
    {
        LoadMenu();
        var models = Get<ModelSelecter>("PlayerModels");
        Assert.True(Obj("Model1").activeSelf);
        Assert.False(Obj("Model2").activeSelf);
        // Two Next calls from model 0 stop at model 1, which shows they stop at model 1. Likewise,
        // two Back calls stop at 0.
        models.Next();
        models.Next();
        Assert.Equal((1, false, true), (PlayerPrefs.GetInt("model"), Obj("Model1").activeSelf, Obj("Model2").activeSelf));
        var skin = Get<PersonSkinController>("SkinController");
        // With model 1 chosen, a texture change lands on the head material of players[1] and
        // leaves that of players[0] untouched.
        Get<BodyPartSelector>("HeadSelector").focusBodyPart();
        skin.ChangeTexture(true);
        Assert.Equal("Head1", skin.players[1].part[1].mainTexture.name);
        Assert.Null(skin.players[0].part[1].mainTexture);

        // Turning the selector off and on again makes it pick the sprite for the stored model,
        // which is Player2 for model 1.
        Obj("PlayerImageSelector").SetActive(false);
        Obj("PlayerImageSelector").SetActive(true);
        Assert.Equal("Player2", Get<Image>("PlayerImage").sprite.name);

        models.Back();
        models.Back();
        Assert.Equal((0, true, false), (PlayerPrefs.GetInt("model"), Obj("Model1").activeSelf, Obj("Model2").activeSelf));
        // SetModel writes its number straight to the player pref.
        Get<playerSelection>("SelectPlayerButton").SetModel(2);
        Assert.Equal(2, PlayerPrefs.GetInt("player"));
    }

    [Fact]
    public void SkinStepsThroughThePartsTexturesAndStopsAtTheEnds()
    {
        LoadMenu();
        var skin = Get<PersonSkinController>("SkinController");
        var camera = Get<Animator>("MenuCamera");
        Get<BodyPartSelector>("HeadSelector").focusBodyPart();
        Assert.Equal((true, false, false), (camera.GetBool("Head"), camera.GetBool("Body"), camera.GetBool("Back")));
        Assert.Equal((true, false, false), (Obj("DoneButton").activeSelf, Obj("SkinBackButton").activeSelf, Obj("ModelButtons").activeSelf));

        Material head = skin.players[0].part[1];
        // Steps the focused part's texture and returns the head material's texture name.
        string Step(bool forward)
        {
            skin.ChangeTexture(forward);
            return head.mainTexture.name;
        }
        // Head textures run from Head1 to Head3 and hold at each end: the fourth forward step
        // stays on Head3, and the third back step stays on Head1. part[0] is never focused and
        // stays without a texture.
        Assert.Equal(new[] { "Head1", "Head2", "Head3", "Head3", "Head2", "Head1", "Head1" },
            new[] { Step(true), Step(true), Step(true), Step(true), Step(false), Step(false), Step(false) });
        Assert.Null(skin.players[0].part[0].mainTexture);

        // ResetToDefault puts Default1 on every part. DoneCustomization turns the camera back
        // (Head off, Back on) and swaps the done button for the back and model buttons.
        skin.ResetToDefault();
        Assert.All(skin.players[0].part, part => Assert.Equal("Default1", part.mainTexture.name));
        skin.DoneCustomization();
        Assert.Equal((false, true), (camera.GetBool("Head"), camera.GetBool("Back")));
        Assert.Equal((false, true, true), (Obj("DoneButton").activeSelf, Obj("SkinBackButton").activeSelf, Obj("ModelButtons").activeSelf));
    }

    [Fact]
    public void CourseStepsBothWaysAndClampsAtTheEnds()
    {
        LoadMenu();
        var courses = Get<EnvironmentSelectionScreen>("CourseSelection");
        Button next = Get<Button>("NextCourseButton"), previous = Get<Button>("PreviousCourseButton");
        // Returns the course name only when the name text and the image sprite agree, so a single
        // assert checks both.
        string Shown() => Text("CourseName") == Get<Image>("CourseImage").sprite.name ? Text("CourseName") : "mismatch";
        Assert.Equal(("Green Valley", true, false), (Shown(), next.interactable, previous.interactable));
        courses.NextEnvronment();
        Assert.Equal(("Sunny Beach", true, true), (Shown(), next.interactable, previous.interactable));
        // The third Next is clamped. From index 0, two steps reach Desert Dunes at index 2, and
        // one Previous returns to Sunny Beach at index 1. The next button is disabled on the last
        // course and the previous button on the first.
        courses.NextEnvronment();
        courses.NextEnvronment();
        Assert.Equal(("Desert Dunes", false, true), (Shown(), next.interactable, previous.interactable));
        courses.PreviousEnvironment();
        Assert.Equal(("Sunny Beach", 1, true, true), (Shown(), EnvironmentSelectionScreen.currentEnvironment, next.interactable, previous.interactable));
        courses.PreviousEnvironment();
        courses.PreviousEnvironment();
        Assert.Equal(("Green Valley", 0, true, false), (Shown(), EnvironmentSelectionScreen.currentEnvironment, next.interactable, previous.interactable));
    }

    [Fact]
    public void WeatherAppliesTheSavedSkyAndCyclesIt()
    {
        // Skybox 1 is stored before the menu loads, so the menu opens with Cloudy. Each
        // ChangeWeather goes 1, 2, 0 and stores the result, wrapping after Night.
        PlayerPrefs.SetInt("skybox", 1);
        LoadMenu();
        var weather = Get<Changeweather>("WeatherButton");
        Assert.Equal("Cloudy", RenderSettings.skybox.name);
        weather.ChangeWeather();
        Assert.Equal(("Night", 2), (RenderSettings.skybox.name, PlayerPrefs.GetInt("skybox")));
        weather.ChangeWeather();
        Assert.Equal(("Sunny", 0), (RenderSettings.skybox.name, PlayerPrefs.GetInt("skybox")));
        weather.ChangeWeather();
        // The fourth change stores 1 again. Clearing the sky first shows that the Game scene
        // applies the stored Cloudy sky itself.
        RenderSettings.skybox = null;
        StartHole();
        Assert.Equal("Cloudy", RenderSettings.skybox.name);
    }

    [Fact]
    public void PlayButtonLoadsTheGameFiveSecondsLater()
    {
        LoadMenu();
        // The play button swaps the top centre banner for the landscape one, and the Game scene
        // loads between 4.9 and 5.1 seconds later.
        Get<GotoGamePlay>("PlayGameButton").GotoGameScene(Obj("LoadingPanel"));
        Assert.Contains("Ads: RemoveTopCentreBanner", Log);
        Assert.Contains("Ads: ShowTopLargeBannerLandScape", Log);
        Assert.True(Obj("LoadingPanel").activeSelf);
        Seconds(4.9f);
        Assert.Equal("Mainmenuescene", SceneManager.current);
        Seconds(0.2f);
        Assert.Equal("Game", SceneManager.current);
    }
}
