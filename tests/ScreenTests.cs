/*
 * Checks the Game scene once a hole is under way: pause and resume, the end-screen buttons, the
 * cameras and HUD images that follow the ball and the view mode, and timed effects. The mode flags
 * are static fields on BallHitManager; the tests write them directly and read the result after a
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

public class ScreenTests : GameTest
{
    [Fact]
    public void PauseTogglesThePanelAndTheClock()
    {
        StartHole(level: 1);
        var pause = Get<PauseButtonContrller>("PauseButton");
        // PauseGame toggles: the first call shows the panel and stops time, and the second hides
        // it and sets the scale back to 1.
        pause.PauseGame();
        Assert.Equal((true, 0f), (Obj("GamePausePanel").activeSelf, Time.timeScale));
        pause.PauseGame();
        Assert.Equal((false, 1f), (Obj("GamePausePanel").activeSelf, Time.timeScale));

        CanvasMessageController.instance.ShowGamePausePanel();
        Assert.True(Obj("GamePausePanel").activeSelf);
        // The time scale is set to 0 by hand so that Resume is seen restoring 1 as well as hiding
        // the panel.
        Time.timeScale = 0;
        Get<ScreenPanels>("ScreenPanels").Resume(Obj("GamePausePanel"));
        Assert.Equal((false, 1f), (Obj("GamePausePanel").activeSelf, Time.timeScale));
        // Once a shot is under way, ShowGamePausePanel leaves the panel hidden.
        Shoot(0.5f);
        CanvasMessageController.instance.ShowGamePausePanel();
        Assert.False(Obj("GamePausePanel").activeSelf);
    }

    [Fact]
    public void EndScreenButtonsReloadTheHoleTheNextOneOrTheMenu()
    {
        StartHole(level: 1);
        Shoot(0.5f);
        // Restart reloads the same hole with HoleText 2, both shots back despite the one taken,
        // and Shothitted cleared.
        Get<ScreenPanels>("ScreenPanels").Restart();
        Assert.True(Obj("LoadingPanel").activeSelf);
        Frames(2);
        Assert.Equal(("Game", "2", "2", false), (SceneManager.current, Text("HoleText"), Text("ShotsRemain"), BallHitManager.Shothitted));

        // After the ball is holed, Next loads the following hole, shown as 3, with ballInHole
        // cleared.
        Touch("Hole");
        Get<ScreenPanels>("ScreenPanels").Next();
        Frames(2);
        Assert.Equal(("Game", "3", false), (SceneManager.current, Text("HoleText"), BallHitManager.ballInHole));

        Get<ScreenPanels>("ScreenPanels").BackToMainMenue();
        Frames(1);
        Assert.Equal("Mainmenuescene", SceneManager.current);
    }

    [Fact]
    public void CamerasAndHudImagesFollowTheBallAndTheModes()
    {
        StartHole(level: 1);
        Seconds(5);
        Vector3 actionCamera = Obj("ActionCamera").transform.position;
        // After the ball moves by (1, 0.5, 1) and a frame runs, the action camera has moved by the
        // same offset. The map camera sits on the ball, and the shadow takes the ball's local
        // position.
        Ball.position += new Vector3(1, 0.5f, 1);
        Frames(1);
        Assert.Equal((actionCamera + new Vector3(1, 0.5f, 1)).ToString(), Obj("ActionCamera").transform.position.ToString());
        Assert.Equal(Ball.position.ToString(), Obj("MapCamera").transform.position.ToString());
        Assert.Equal(Ball.localPosition.ToString(), Obj("BallShadow").transform.position.ToString());
        Assert.Equal(Obj("DistanceTarget").transform.position.ToString(), Obj("DistanceMarker").transform.position.ToString());
        Transform spectator = Obj("SpectatorCamera").transform;
        Vector3 toBall = Ball.position - spectator.position;
        // The expected yaw is the bearing to the ball, atan2(x, z) in degrees, plus 360 to reach
        // the 0 to 360 range of eulerAngles; for example, -45 becomes 315.
        Assert.Equal(System.Math.Atan2(toBall.x, toBall.z) * 180 / System.Math.PI + 360, spectator.eulerAngles.y, 2);

        // Re-enabling ThirdPerson puts the model back at local zero.
        Obj("ThirdPersonModel").transform.localPosition = Vector3.one;
        Obj("ThirdPerson").SetActive(false);
        Obj("ThirdPerson").SetActive(true);
        Assert.Equal(Vector3.zero.ToString(), Obj("ThirdPersonModel").transform.localPosition.ToString());

        // One HUD image is shown per mode: the golf player by default, the close camera when
        // ClosePlayerMode is set, and third person when ThirdPersonMode is.
        bool Shown(string image) => Get<RawImage>(image).enabled;
        Assert.Equal((false, true, false), (Shown("CloseCameraImage"), Shown("GolfPlayerImage"), Shown("ThirdPersonImage")));
        BallHitManager.ClosePlayerMode = true;
        Frames(1);
        Assert.Equal((true, false, false), (Shown("CloseCameraImage"), Shown("GolfPlayerImage"), Shown("ThirdPersonImage")));
        BallHitManager.ClosePlayerMode = false;
        BallHitManager.ThirdPersonMode = true;
        Frames(1);
        Assert.Equal((false, false, true), (Shown("CloseCameraImage"), Shown("GolfPlayerImage"), Shown("ThirdPersonImage")));

        // setthirdpersonCanvas shows one set of controls by scaling its x to 1 and hides the other
        // by scaling it to 0.
        ThirdPersonInputController.Instance.setthirdpersonCanvas(false);
        Assert.Equal((1f, 0f), (Obj("FarModeControls").transform.localScale.x, Obj("MobileControls").transform.localScale.x));
        ThirdPersonInputController.Instance.setthirdpersonCanvas(true);
        Assert.Equal((0f, 1f), (Obj("FarModeControls").transform.localScale.x, Obj("MobileControls").transform.localScale.x));

        BallHitManager.Shothitted = true;
        BallHitManager.BallDistance = 12.5f;
        // With a shot in flight, the counter shows BallDistance as "12.5".
        FlagStickUi.instance.showOnScreendistance();
        Assert.Equal("12.5", Text("CounterText"));
        Assert.Same(Player.transform, MapCanvasController.Instance.playerTransform);
    }

    [Fact]
    public void EffectsPlayScrollAndExpire()
    {
        StartHole(level: 1, flyBy: false);
        // The lake's two materials draw at render queues 3000 and 3001.
        Assert.Equal((3000, 3001), (Get<Renderer>("Lake").sharedMaterials[0].renderQueue, Get<Renderer>("Lake").sharedMaterials[1].renderQueue));
        Assert.True(Get<ParticleSystem>("Birds").isPlaying);
        // The intro particles are destroyed between 3.8 and 4.0 seconds in.
        Seconds(3.8f);
        Assert.NotNull(Obj("IntroParticles"));
        Seconds(0.2f);
        Assert.Null(Obj("IntroParticles"));

        Obj("GameWinPanel").SetActive(true);
        // After ten frames the win panel's texture offset has scrolled to 0.01 on x.
        Frames(10);
        Assert.Equal(0.01f, Get<Renderer>("GameWinPanel").material.mainTextureOffset.x, 3);
        Assert.Equal("WinTexture", Get<TempTexture>("GameWinPanel").Pent.mainTexture.name);

        Obj("Splash").SetActive(true);
        // Splash hides itself between 1.9 and 2.1 seconds after it is activated.
        Seconds(1.9f);
        Assert.True(Obj("Splash").activeSelf);
        Seconds(0.2f);
        Assert.False(Obj("Splash").activeSelf);

        Assert.False(Obj("AttackSound").activeSelf);
        bool stopped = false, replayed = false;
        // Within 1600 frames the birds must stop and then play again. Once stopped is true it
        // stays true, so replayed only counts playing that comes after a stop.
        for (int i = 0; i < 1600; i++)
        {
            Frames(1);
            stopped |= !Get<ParticleSystem>("Birds").isPlaying;
            replayed |= stopped && Get<ParticleSystem>("Birds").isPlaying;
        }
        Assert.True(stopped && replayed);
        Assert.True(Obj("AttackSound").activeSelf);
        // Waits until 65.5 seconds after the timer's start. The timer shows minutes and unpadded
        // seconds, so 65 seconds reads "1:5".
        Seconds(Get<Timer>("Timer").StartTime + 65.5f - Time.time);
        Assert.Equal("1:5", Text("TimerText"));
    }
}
