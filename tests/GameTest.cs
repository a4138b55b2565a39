using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test ends the last one's scene and starts a new player's profile at launch: no stored
/// prefs, time running, the game's static shot state as a fresh start has it, and the log captured.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();
    protected string Log => log.ToString();

    protected GameTest()
    {
        Scenes.Register();
        SceneManager.Register("Empty", () => { });
        Load("Empty");
        Console.SetOut(log);
        File.Delete(PlayerPrefs.path);
        Time.timeScale = 1;
        Application.quitRequested = false;
        Application.targetFrameRate = 0;
        BallHitManager.ballInHole = BallHitManager.Shootpressed = BallHitManager.Shothitted = BallHitManager.ObstacleHit = false;
        BallHitManager.ThirdPersonMode = BallHitManager.ClosePlayerMode = BallHitManager.putterDrive = false;
        BallHitManager.IsballStatic = LevelManager.shotsRemain = true;
        BallHitter.collidedBefore = TargetPolActionCamera.AnimationCompleted = CameraRotator.canRotateCamera = false;
        EnvironmentSelectionScreen.currentEnvironment = 0;
    }

    public void Dispose() => Console.SetOut(console);

    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
    protected static Transform Ball => BallHitManager.Instance.transform;
    protected static Rigidbody Body => Ball.GetComponent<Rigidbody>();
    protected static GameObject Player => GameObjectManager.instance.player;

    /// <summary>Loads the game at a stored level of a course, past the first launch's help, then watches
    /// the fly-by that opens each hole and presses take-shot, as a player does.</summary>
    protected static void StartHole(int level = 0, int course = 0, int model = 0, bool flyBy = true)
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("model", model);
        PlayerPrefs.SetInt("En" + course + "level", level);
        EnvironmentSelectionScreen.currentEnvironment = course;
        Load("Game");
        Frames(2);
        if (!flyBy) return;
        UntilTakeShot();
        TakeShot();
    }

    /// <summary>The host reports a contact of the ball with the named collider.</summary>
    protected static void Touch(string collider) =>
        Ball.gameObject.SendMessage("OnCollisionEnter", new Collision(Get<Collider>(collider)));
}
