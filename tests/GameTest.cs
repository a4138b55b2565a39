using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new player's profile at launch: no stored prefs, time running, the game's
/// static shot state as a fresh start has it, and the log captured.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();
    protected string Log => log.ToString();

    protected GameTest()
    {
        Console.SetOut(log);
        File.Delete(PlayerPrefs.path);
        Time.timeScale = 1;
        Application.quitRequested = false;
        BallHitManager.ballInHole = BallHitManager.Shootpressed = BallHitManager.Shothitted = BallHitManager.ObstacleHit = false;
        BallHitManager.ThirdPersonMode = BallHitManager.ClosePlayerMode = false;
        BallHitManager.IsballStatic = LevelManager.shotsRemain = true;
        BallHitter.collidedBefore = TargetPolActionCamera.AnimationCompleted = CameraRotator.canRotateCamera = false;
        EnvironmentSelectionScreen.currentEnvironment = 0;
        Scenes.Register();
    }

    public void Dispose() => Console.SetOut(console);

    protected static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;
}
