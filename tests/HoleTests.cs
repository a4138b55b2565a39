/*
 * Drives the Game scene through the start of a hole: set-up from the stored prefs, the help panel
 * shown on first launch, the fly-by camera that opens each hole, and swipe aiming. Paired waits
 * such as 0.9 then 0.2 seconds pin an event between the two marks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class HoleTests : GameTest
{
    [Fact]
    public void HoleIsSetUpAtTheStoredLevelOfTheChosenCourse()
    {
        // StartHole is not used here because it stores Tutorial=1, and without that the help panel
        // appears below. Model 1 shows as player tag p-2, and level 1 shows as hole 2 on the HUD.
        PlayerPrefs.SetInt("model", 1);
        PlayerPrefs.SetInt("En1level", 1);
        EnvironmentSelectionScreen.currentEnvironment = 1;
        Load("Game");
        Frames(2);
        Assert.Equal("Sunny Beach", LevelManager.Instance.name);
        Assert.Equal("Flag", GameObjectManager.instance.targetPol.name);
        Assert.Same(LevelManager.Instance.transform, GameObjectManager.instance.targetPol.transform.root);
        Assert.Equal("p-2", BallHitManager.Instance.player.tag);
        Assert.Equal(new Vector3(0, 0, -35).ToString(), Ball.position.ToString());
        Assert.Equal(("2", "2", "55.0", "Driver"), (Text("ShotsRemain"), Text("HoleText"), Text("FlagDistance"), Text("DriveMode")));
        Assert.Equal("FlagCamera", BallHitManager.Instance.flagCamera.name);
        Assert.False(Obj("ScreenFadeOut").activeSelf);

        // The help panel appears between 0.9 and 1.1 seconds after load and sets the time scale to
        // 0. ShowHelpDesk hides it and sets the scale back to 1.
        Seconds(0.9f);
        Assert.False(Obj("HelpPanel").activeSelf);
        Seconds(0.2f);
        Assert.Equal((true, 0f), (Obj("HelpPanel").activeSelf, Time.timeScale));
        CanvasMessageController.instance.ShowHelpDesk(Obj("HelpPanel"));
        Assert.Equal((false, 1f), (Obj("HelpPanel").activeSelf, Time.timeScale));

        // With showTutorial stored, the reload shows the screen fade, and there is still no help
        // panel 1.5 seconds in.
        PlayerPrefs.SetInt("showTutorial", 1);
        Load("Game");
        Seconds(1.5f);
        Assert.True(Obj("ScreenFadeOut").activeSelf);
        Assert.False(Obj("HelpPanel").activeSelf);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void EveryTeeOpensWithTheFlyByAndAFullDriveEndsInTheLake(int level)
    {
        // flyBy false leaves the fly-by running, so the test can check that the shot controls stay
        // hidden until take-shot is pressed.
        StartHole(level, flyBy: false);
        Assert.False(Obj("ShotControls").activeSelf);
        UntilTakeShot();
        TakeShot();
        Assert.True(Obj("ShotControls").activeSelf);
        Vector3 tee = Ball.position;
        Assert.True(Shoot(1));
        // A full-power drive from each of the four tees reaches the water. The wait ends when the
        // shot description changes.
        Until(() => Text("ShotDescription") == "dropped in water");
        Assert.Equal("dropped in water", Text("ShotDescription"));
        Assert.True(Obj("Splash").activeSelf);
        // A ground contact reported after the splash does not stop the reset. 4.6 seconds later
        // the ball is back on the tee, Shothitted is cleared, and one shot is gone from the
        // level's limit, so a limit of 2 shows "1".
        Touch("Rough");
        Seconds(4.6f);
        Assert.Equal(tee.ToString(), Ball.position.ToString());
        Assert.Equal(((LevelManager.Instance.levelShotslimit[level] - 1).ToString(), false), (Text("ShotsRemain"), BallHitManager.Shothitted));
    }

    [Fact]
    public void FlyByRisesOverTheFlagAndHandsBackToTheOrbitCamera()
    {
        StartHole(level: 1, flyBy: false);
        GameObject camera = Obj("Main Camera");
        // The action camera takes over between 2.4 and 2.6 seconds in. Until take-shot, the orbit
        // camera and ball rotator are off and the input controls are hidden by an x scale of 0.
        Seconds(2.4f);
        Assert.False(camera.GetComponent<TargetPolActionCamera>().enabled);
        Seconds(0.2f);
        Assert.True(camera.GetComponent<TargetPolActionCamera>().enabled);
        Assert.False(camera.GetComponent<OrbitCam>().enabled);
        Assert.False(Get<BallRotatorController>("GolfBall").enabled);
        Assert.Equal(0, Obj("InputControls").transform.localScale.x);
        UntilTakeShot();
        // By the take-shot prompt the camera has risen to about 33 units and the flag indicator
        // sits on the flag.
        Assert.Equal(33, camera.transform.position.y, 0.1);
        Assert.Equal(GameObjectManager.instance.targetPol.transform.position.ToString(), Obj("FlagPositionIndicator").transform.position.ToString());

        // TakeShot hands control back: the camera reaches CameraSpot's z, the orbit camera and
        // ball rotator turn on, and the flag indicator is hidden.
        TakeShot();
        Assert.True(TargetPolActionCamera.AnimationCompleted);
        Assert.Equal(Obj("CameraSpot").transform.position.z, camera.transform.position.z, 0.1);
        Assert.True(camera.GetComponent<OrbitCam>().enabled);
        Assert.False(camera.GetComponent<TargetPolActionCamera>().enabled);
        Assert.True(Get<BallRotatorController>("GolfBall").enabled);
        Assert.Equal((1f, false, true), (Obj("InputControls").transform.localScale.x, Obj("FlagPositionIndicator").activeSelf, Obj("ShotControls").activeSelf));

        Shoot(1);
        Until(() => Text("ShotDescription") == "dropped in water");
        Seconds(5);
        UntilTakeShot();
        TakeShot();
        // After the second fly-by, which follows a water reset, the camera must face the way
        // CameraSpot does. LerpAngle(0, d, 1) wraps each difference into -180 to 180, so 359.6
        // reads as -0.4 and rounds to 0.
        Vector3 off = camera.transform.eulerAngles - Obj("CameraSpot").transform.eulerAngles;
        Assert.Equal((0, 0), ((int)System.Math.Round(Mathf.LerpAngle(0, off.x, 1)), (int)System.Math.Round(Mathf.LerpAngle(0, off.y, 1))));

        Obj("ToTargetAnimation").SetActive(true);
        Assert.Equal(0, Obj("InputControls").transform.localScale.x);
        // With the time scale at 0 the target camera still turns on between 1.9 and 2.1 seconds,
        // so scaled time does not hold that animation back. ActivateCanvas then restores the input
        // controls' scale.
        Time.timeScale = 0;
        Seconds(1.9f);
        Assert.False(Obj("TargetCamera").activeSelf);
        Seconds(0.2f);
        Assert.True(Obj("TargetCamera").activeSelf);
        Get<TotargetAnimtion>("ToTargetAnimation").ActivateCanvas();
        Assert.Equal(1, Obj("InputControls").transform.localScale.x);
    }

    [Fact]
    public void SwipesAimTheBallOrTurnTheCamera()
    {
        StartHole(level: 1);
        float ballYaw = Ball.eulerAngles.y, playerYaw = Player.transform.eulerAngles.y;
        // Returns the yaw turned since the start, wrapped by LerpAngle into -180 to 180, so a turn
        // across 0 or 360 is not read as nearly 360.
        float Turned(Transform t, float from) => Mathf.LerpAngle(0, t.eulerAngles.y - from, 1);
        Swipe(4, 20);
        Assert.Equal(3, Turned(Ball, ballYaw), 0.01);
        Swipe(1, 0);
        Swipe(20, 20);
        // In these cases the aim stays within 10 degrees of the starting yaw. Swipe(20, 20) ends
        // at 10 with the player turning the same amount, and Swipe(30, -20) ends at -10.
        Assert.Equal((10, 10), ((int)System.Math.Round(Turned(Ball, ballYaw)), (int)System.Math.Round(Turned(Player.transform, playerYaw))));
        Swipe(1, 0);
        Swipe(30, -20);
        Assert.Equal(-10, Turned(Ball, ballYaw), 0.01);

        // In camera-rotation mode a swipe turns the camera instead: the pitch goes to 80 while the
        // ball's yaw is unchanged, and the camera stays 10 units from the ball. The BallCamera's
        // yaw changes while its roll stays near 0. The second call turns the mode off.
        Get<CameraRotator>("CameraRotateButton").SetCameraRotationStatus();
        Assert.True(CameraRotator.canRotateCamera);
        float aimed = Ball.eulerAngles.y;
        Swipe(1, 10, -100);
        Transform camera = Obj("Main Camera").transform;
        Assert.Equal((80f, aimed), ((float)System.Math.Round(camera.eulerAngles.x, 2), Ball.eulerAngles.y));
        Assert.Equal(10, Vector3.Distance(camera.position, Ball.position), 0.01);
        Quaternion before = Obj("BallCamera").transform.rotation;
        Swipe(3, 20);
        Assert.NotEqual(before.y, Obj("BallCamera").transform.rotation.y);
        Swipe(1, 0);
        Swipe(3, -20, -20);
        Assert.Equal(0, Mathf.LerpAngle(0, Obj("BallCamera").transform.eulerAngles.z, 1), 0.1);
        Get<CameraRotator>("CameraRotateButton").SetCameraRotationStatus();
        Assert.False(CameraRotator.canRotateCamera);

        Input.Set(new UnityEngine.Touch[0], "a");
        Frames(1);
        Assert.Equal(3, Obj("Pivot").transform.eulerAngles.y, 0.01);

        // Once a shot has come to rest and 2.6 more seconds pass, swipes aim the ball again.
        Shoot(0.5f);
        UntilRest();
        Seconds(2.6f);
        ballYaw = Ball.eulerAngles.y;
        Swipe(1, 0);
        Swipe(5, -20);
        Assert.Equal(-4, Turned(Ball, ballYaw), 0.01);
    }
}
