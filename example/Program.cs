// The start: does the Unity player's part for the game's scripts. Registers the scenes, loads the
// preloader and plays one round as a user would, pressing the handlers that the buttons are wired to,
// and prints what the game shows at each step. Everything shown comes from the scripts.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Host;

/// <summary>
/// Main drives the whole run in one fixed order, and every later step relies on the scene and state
/// that the earlier steps leave behind.
/// </summary>
static class Program
{
    /// <summary>
    /// Reads a label's text by the name its object was given in Scenes, so it works only while the
    /// scene holding that label is loaded.
    /// </summary>
    static string Text(string name) => Get<Text>(name).text;

    /// <summary>
    /// The labels read here exist only in the Game scene, so Hud is called only after the game
    /// scene has been loaded.
    /// </summary>
    static void Hud(string step) => Console.WriteLine(
        $"  [{step}] hole {Text("HoleText")}, shots {Text("ShotsRemain")}, flag {Text("FlagDistance")}, " +
        $"counter '{Text("CounterText")}', ground '{Text("GroundText")}', mode {Text("DriveMode")}, shot '{Text("ShotDescription")}'");

    static void Say(string line) => Console.WriteLine("> " + line);

    /// <summary>
    /// Prints whether a swing was actually triggered, then prints the HUD at frames 0, 50, 100 and
    /// so on while the ball flies, until it rests or drops.
    /// </summary>
    static void Play(float power)
    {
        Say($"power bar stopped at {power}, swing played: {Shoot(power)}");
        Hud("hit");
        UntilRest(i => { if (i % 50 == 0) Hud("flying"); });
    }

    static void Main()
    {
        // Removes any stored preferences so the run starts as a first launch; File.Delete raises
        // no error when the file is absent.
        System.IO.File.Delete(PlayerPrefs.path);
        Say("a new player's first launch");
        // Registration must come before the first Load, because loading by name builds the scene
        // from the registered builder.
        Scenes.Register();
        // Load runs the frame in which the scene is built, and one more frame passes before the
        // frame rate is read.
        Load("Preloader");
        Frames(1);
        Say($"scene Preloader, frame rate {Application.targetFrameRate}");
        Get<PreloaderGolf>("Preloader").GotoMainMenue();
        Say($"loading panel shown: {Obj("LoadingPanel").activeSelf}");
        // Seconds turns time into whole frames: with a 0.02 s step, 1.1 s gives ceil(55 − 0.0001)
        // = 55 frames; the small subtraction keeps an exact multiple from rounding up one extra
        // frame.
        Seconds(1.1f);
        Frames(1);
        Say($"scene {UnityEngine.SceneManagement.SceneManager.current}");

        // Buttons are pressed by calling the handler on the object named after the panel state
        // plus "Button", as Scenes.MainMenu wires them.
        Get<ActionEvents>("CharacterSelection_modeButton").SetPanelManager();
        Say($"character panel shown: {Get<Animator>("CharacterSelection_modePanel").GetBool("CharacterSelection_mode")}, back button shown: {Obj("BackButton").activeSelf}");
        Get<ModelSelecter>("PlayerModels").Next();
        Say($"second character: model {PlayerPrefs.GetInt("model")}, Model2 shown: {Obj("Model2").activeSelf}");
        Get<BodyPartSelector>("HeadSelector").focusBodyPart();
        var skin = Get<PersonSkinController>("SkinController");
        skin.ChangeTexture(true);
        // Index 1 picks the second model's second body-part material, the one the texture change
        // is expected to touch.
        Say($"head texture: {skin.players[1].part[1].mainTexture}");
        skin.DoneCustomization();

        Get<ActionEvents>("GolfCourseSelection_modeButton").SetPanelManager();
        Get<EnvironmentSelectionScreen>("CourseSelection").NextEnvronment();
        Say($"course: {Text("CourseName")}");
        Get<Changeweather>("WeatherButton").ChangeWeather();
        Say($"weather: {RenderSettings.skybox}, stored skybox {PlayerPrefs.GetInt("skybox")}");
        Get<ActionEvents>("MainMenu_modeButton").SetPanelManager();
        Say($"play button shown: {Obj("PlayGameButton").activeSelf}");
        // The play handler receives the loading panel, as the button's wiring would pass it.
        Get<GotoGamePlay>("PlayGameButton").GotoGameScene(Obj("LoadingPanel"));
        Seconds(5.1f);
        Frames(1);
        Say($"scene {UnityEngine.SceneManagement.SceneManager.current}: course {EnvironmentSelectionScreen.currentEnvironment + 1}, player {GameObjectManager.instance.player.tag}, sky {RenderSettings.skybox}");
        Hud("set-up");

        Seconds(1.1f);
        Say($"help panel shown: {Obj("HelpPanel").activeSelf}, time scale {Time.timeScale}");
        CanvasMessageController.instance.ShowHelpDesk(Obj("HelpPanel"));
        Say($"help closed: time scale {Time.timeScale}");
        UntilTakeShot();
        Say($"fly-by over the flag, camera at {Obj("Main Camera").transform.position}, take-shot button shown");
        TakeShot();
        Say($"camera back at {Obj("Main Camera").transform.position}, shot controls shown: {Obj("ShotControls").activeSelf}");

        // Four frames of touch at x 300, 320, 340 and 360, each with a sideways delta of 20.
        Swipe(4, 20);
        Say($"aimed by a swipe: ball turned to {BallHitManager.Instance.transform.eulerAngles.y:F0}°");

        Play(0.92f);
        Hud("at rest");
        // Extra time after rest lets the game move the player back beside the ball before its
        // position is printed.
        Seconds(2.6f);
        Say($"player back beside the ball: {GameObjectManager.instance.player.transform.position}");
        Hud("next shot");

        Play(0.9f);
        Say($"ball in hole: {BallHitManager.ballInHole}, victory: {GameObjectManager.instance.player.GetComponent<Animator>().GetBool("victory")}");
        Seconds(4.1f);
        // The stored level is printed plus one, so it reads as the next level's number.
        Say($"win panel shown: {Obj("GameWinPanel").activeSelf}, next level stored: {PlayerPrefs.GetInt("En" + EnvironmentSelectionScreen.currentEnvironment + "level") + 1}, streak {PlayerPrefs.GetInt("ContinuousLevel")}");

        // Two frames pass after pressing next, so the reload has happened before the scene name is
        // read.
        Get<ScreenPanels>("ScreenPanels").Next();
        Frames(2);
        Say($"scene {UnityEngine.SceneManagement.SceneManager.current} again");
        Hud("next level");
    }
}
