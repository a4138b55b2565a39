/*
 * Checks the course rules in the Game scene: what each ground piece does to the ball, the drive
 * penalty from the trap, the holed-streak achievements, per-course level progress and the slow
 * region. Contacts are reported with Touch, which sends OnCollisionEnter to the ball.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class RuleTests : GameTest
{
    /// <summary>
    /// Each row gives the collider touched, the ground text, the power bar fill, the ball's drag,
    /// the collider's bounciness and the club mode. Only the green switches to the putter.
    /// </summary>
    [Theory]
    [InlineData("Bunker", "Trap", 0.3f, 4f, 0.1f, "Driver")]
    [InlineData("Rough", "Scruffy", 0.6f, 3f, 0.2f, "Driver")]
    [InlineData("Fairway", "NiceShotFairway", 1f, 1.5f, 0.3f, "Driver")]
    [InlineData("Green", "Hole", 1f, 1f, 0.2f, "Putter")]
    public void GroundPieceSetsDragBounceAndPower(string piece, string ground, float power, float drag, float bounce, string mode)
    {
        StartHole(level: 1);
        Touch(piece);
        Assert.Equal((ground, power, drag, bounce, mode), (Text("GroundText"), Get<Image>("PowerImage").fillAmount, Body.drag,
            Ball.GetComponent<CapsuleCollider>().material.bounciness, Text("DriveMode")));
        Assert.Equal(mode == "Putter", Obj("Putter").activeSelf);
    }

    [Fact]
    public void DriveFromTheTrapHasHalfTheForceAndLongDrivesFlash()
    {
        // Each call starts a fresh hole and zeroes the drag, so the speed measured one frame after
        // a 0.8 shot depends only on where the shot starts.
        float DriveSpeed(string from)
        {
            StartHole(level: 1);
            if (from != null) Touch(from);
            Body.drag = 0;
            Shoot(0.8f);
            Frames(1);
            return Body.velocity.magnitude;
        }
        float fromTrap = DriveSpeed("Bunker");
        Assert.Equal(("Long drive", true, true), (Text("ShotDescription"), Get<Animator>("SpeedEffect").GetBool("SpeedEffect"), BallHitManager.Instance.flashSound.isPlaying));
        float fromTee = DriveSpeed(null);
        // The drive from the trap has half the tee's speed, to two decimal places.
        Assert.Equal(0.5, fromTrap / fromTee, 2);
    }

    [Theory]
    [InlineData(1, 1, 0, true, false)]
    [InlineData(5, 0, 0, false, true)]
    [InlineData(2, 0, 3, false, false)]
    [InlineData(1, 0, 2, false, false)]
    public void HoledStreakUnlocksAchievements(int streakBefore, int level, int streakAfter, bool first, bool second)
    {
        // Rows 3 and 4 show that holing adds one to the stored streak (2 to 3 and 1 to 2). Rows 1
        // and 2 end at 0, and they log either the first achievement or the second id's report at
        // 100, which ReportProgress logs as not reported.
        PlayerPrefs.SetInt("ContinuousLevel", streakBefore);
        StartHole(level);
        Touch("Hole");
        Assert.Equal(streakAfter, PlayerPrefs.GetInt("ContinuousLevel"));
        Assert.Equal(first, Log.Contains("achievement 1"));
        Assert.Equal(second, Log.Contains("ACHIEVEMENT_ID_PLACEHOLDER_2 100 not reported"));
        Assert.DoesNotContain("ACHIEVEMENT_ID_PLACEHOLDER_1", Log);
    }

    [Fact]
    public void LevelsAdvanceAndWrapPerCourse()
    {
        // Levels are stored per course as En<course>level. Holing level 3 on course 1 wraps that
        // course to 0, course 2 goes from 1 to 2, and course 0 keeps its 2 throughout.
        PlayerPrefs.SetInt("En0level", 2);
        StartHole(level: 3, course: 1);
        Touch("Hole");
        Assert.Equal((0, 2), (PlayerPrefs.GetInt("En1level"), PlayerPrefs.GetInt("En0level")));
        StartHole(level: 1, course: 2);
        Touch("Hole");
        Assert.Equal((2, 0, 2), (PlayerPrefs.GetInt("En2level"), PlayerPrefs.GetInt("En1level"), PlayerPrefs.GetInt("En0level")));
    }

    [Fact]
    public void SlowRegionSlowsTheBallOncePerEntry()
    {
        StartHole(level: 1);
        GameObject region = Obj("SlowRegion");
        Collider ballModel = Get<Collider>("BallModel");
        Body.velocity = new Vector3(0, 0, 10);
        // Two enters without an exit slow the ball only once: 10 × 0.35 = 3.5. After an exit, the
        // next enter slows it again: 3.5 × 0.35 = 1.225.
        region.SendMessage("OnTriggerEnter", ballModel);
        region.SendMessage("OnTriggerEnter", ballModel);
        Assert.Equal(3.5f, Body.velocity.z, 3);
        region.SendMessage("OnTriggerExit", ballModel);
        region.SendMessage("OnTriggerEnter", ballModel);
        Assert.Equal(1.225f, Body.velocity.z, 3);
    }
}
