/*
 * Follows shots in the Game scene from the power bar press through flight, landing and rest, and
 * on to water hazards and to failing or winning a hole. Shoot returns whether a shot was taken,
 * and UntilRest waits for the ball to stop. Timed panels are checked with paired waits on either
 * side of their delay.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class ShotTests : GameTest
{
    [Fact]
    public void PowerBarSwingAndClubHitTheBallOnce()
    {
        StartHole(level: 1);
        // A shot at zero power is not taken, and both shots remain.
        Assert.False(Shoot(0));
        Assert.Equal("2", Text("ShotsRemain"));

        Assert.True(Shoot(0.5f));
        Assert.Equal(("1", "Lay out"), (Text("ShotsRemain"), Text("ShotDescription")));
        Assert.False(Get<Animator>("PowerBar").enabled);
        AudioSource club = BallHitter.instance.GetComponent<AudioSource>();
        Assert.Equal(("Drive", true), (club.clip.name, club.isPlaying));
        Assert.True(Get<ParticleSystem>("HitEffect").isPlaying);
        Frames(1);
        // Expected speed one frame after a half-power drive: 400 × 0.5 / 14 × 1.118 ≈ 15.97,
        // within 0.5.
        Assert.Equal(400 * 0.5 / 14 * 1.118, Body.velocity.magnitude, 0.5);
        // The club sound is cleared and the hit box gets a second trigger. The sound stays off, so
        // the club strikes only once per swing.
        club.isPlaying = false;
        BallHitter.instance.gameObject.SendMessage("OnTriggerEnter", Get<Collider>("HitBox"));
        Assert.False(club.isPlaying);

        UntilRest();
        // The power bar comes back between 3.9 and 4.1 seconds after the ball rests.
        Seconds(3.9f);
        Assert.False(Get<Animator>("PowerBar").enabled);
        Seconds(0.2f);
        Assert.True(Get<Animator>("PowerBar").enabled);
    }

    [Fact]
    public void BallFliesLandsAndRestsForTheNextShot()
    {
        StartHole();
        Vector3 arrow = Get<Image>("FlagArrow").transform.position;
        Assert.Equal((640f, true), ((float)System.Math.Round(arrow.x), arrow.y < 360));
        Shoot(0.9f);
        bool counted = false, cameraAtFlag = false;
        // Each frame during flight, records whether the counter ever shows a non-zero yards value
        // and whether the camera has reached the flag position.
        UntilRest(i =>
        {
            counted |= Text("CounterText").EndsWith(" yds") && Text("CounterText") != "0 yds";
            cameraAtFlag |= BallHitManager.Instance.cameraPositionUpdated;
        });
        Assert.True(counted);
        Assert.True(cameraAtFlag);
        // The ball ends on the fairway, with the same drag, ground text and power as the Fairway
        // row of the ground rules.
        Assert.Equal((1.5f, "NiceShotFairway", 1f), (Body.drag, Text("GroundText"), Get<Image>("PowerImage").fillAmount));
        Assert.True(Get<ParticleSystem>("GroundHitParticle").isPlaying);
        Assert.Equal("GroundHit", Get<AudioSource>("Fairway").clip.name);
        float distance = Vector3.Distance(Ball.position, GameObjectManager.instance.targetPol.transform.position);
        // FlagDistance shows the distance cut to a whole number and then formatted with one
        // decimal, so 7.8 shows "7.0".
        Assert.Equal(((int)distance).ToString("F1"), Text("FlagDistance"));
        Assert.True(distance <= 8);
        Assert.False(Obj("FlagCloth").activeSelf);
        Assert.Equal("NiceShotFairway", Text("ShotDescription"));

        // 2.6 seconds after rest the player stands at PlayerStandPos. This close to the flag the
        // club is the putter, and both shot flags are clear.
        Seconds(2.6f);
        Assert.Equal(Obj("PlayerStandPos").transform.position.ToString(), Player.transform.position.ToString());
        Assert.Equal(("Putter", false, false), (Text("DriveMode"), BallHitManager.Shootpressed, BallHitManager.Shothitted));
    }

    [Fact]
    public void LastBallInTheWaterEndsTheHole()
    {
        StartHole(level: 1);
        // The first drive's splash clears after 4.6 seconds. The second drive uses the last shot,
        // so the ball turns kinematic and the fail panel shows 1.1 seconds later.
        Shoot(1);
        Until(() => Obj("Splash").activeSelf);
        Seconds(4.6f);
        Assert.False(Obj("Splash").activeSelf);

        Shoot(1);
        Until(() => Obj("Splash").activeSelf);
        Assert.False(LevelManager.shotsRemain);
        Assert.True(Body.isKinematic);
        Seconds(1.1f);
        Assert.True(Obj("GameFailPanel").activeSelf);
    }

    [Fact]
    public void LastShotAtRestFailsTheHole()
    {
        // A stored streak of 3 drops to 0 when the last shot rests outside the hole. Analytics
        // count course and level from one, so course 0, level 1 reads Environment=1, Level=2.
        PlayerPrefs.SetInt("ContinuousLevel", 3);
        StartHole(level: 1);
        Shoot(0.3f);
        UntilRest();
        Seconds(2.6f);
        Shoot(0.3f);
        UntilRest();
        Assert.Equal(0, PlayerPrefs.GetInt("ContinuousLevel"));
        Assert.Contains("Analytics LevelFail: Environment=1, Level=2", Log);
        Assert.Equal(RigidbodyConstraints.FreezeAll, Body.constraints);
        // The fail panel appears between 0.9 and 2.1 seconds after rest, along with the
        // failed-level ad call.
        Seconds(0.9f);
        Assert.False(Obj("GameFailPanel").activeSelf);
        Seconds(1.2f);
        Assert.True(Obj("GameFailPanel").activeSelf);
        Assert.Contains("Ads: LevelFailedAdsCall", Log);
    }

    [Fact]
    public void NearTheFlagThePuttHolesTheBallAndWins()
    {
        StartHole(level: 2);
        Shoot(0.7f);
        UntilRest();
        Seconds(2.6f);
        Assert.Equal(("Putter", true, false), (Text("DriveMode"), Obj("Putter").activeSelf, Obj("Drive").activeSelf));
        // The hit effect is stopped by hand, so if it stays off, the putt did not play it.
        Get<ParticleSystem>("HitEffect").isPlaying = false;
        Assert.True(Shoot(1));
        Frames(1);
        Assert.Equal(("Putter", false), (BallHitter.instance.GetComponent<AudioSource>().clip.name, Get<TrailRenderer>("GolfBall").enabled));
        // Putt speed after one frame is 6000 × 0.02 / 14 × (1 − drag × 0.02). With drag 1 that is
        // 120 / 14 × 0.98 ≈ 8.40.
        Assert.Equal(6000 * 0.02 / 14 * (1 - Body.drag * 0.02), Body.velocity.magnitude, 1);
        Assert.False(Get<ParticleSystem>("HitEffect").isPlaying);
        Assert.True(BallHitManager.putterDrive);
        Until(() => BallHitManager.ballInHole);
        Assert.True(BallHitManager.ballInHole);
        Assert.False(BallHitter.instance.gameObject.activeSelf);
        Assert.True(Player.GetComponent<Animator>().GetBool("victory"));
        Assert.True(Get<ParticleSystem>("CongratulationEffect").isPlaying);
        // A win stores the next level (2 becomes 3), raises the streak from 0 to 1, and logs
        // Level=3 counted from one.
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("En0level"), PlayerPrefs.GetInt("ContinuousLevel")));
        Assert.Contains("Analytics LevelWins: Environment=1, Level=3", Log);
        // The win panel appears between 3.9 and 5.1 seconds in. The cameras then close in: the
        // main camera ends within 0.5 of a point 2 up and 3 forward of the player, and the ball
        // camera within 0.5 of a point 3 forward of Body.
        Seconds(3.9f);
        Assert.False(Obj("GameWinPanel").activeSelf);
        Seconds(1.2f);
        Assert.True(Obj("GameWinPanel").activeSelf);
        Assert.Contains("Ads: LevelCompleteOrPauseAdsCall", Log);
        Vector3 closeUp = Player.transform.position + 2 * Vector3.up + 3 * Vector3.forward;
        Assert.True(Vector3.Distance(Obj("Main Camera").transform.position, closeUp) < 0.5f);
        Assert.True(Vector3.Distance(Obj("BallCamera").transform.position, Obj("Body").transform.position + 3 * Vector3.forward) < 0.5f);
    }
}
