// The host's part that the Unity player does around the scripts: runs frames, reports the ball's
// contacts with the ground pieces (the smaller piece where two overlap), the lake (the ball sinks in
// it), the hole and the slow region (the stand-in simulates no contacts), and plays the swing
// animation until the club meets the hit box.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
    static GameObject ball, ground;
    static bool touching, holed, inSlowRegion, sunk;

    public static GameObject Obj(string name) => Engine.Find(name);
    public static T Get<T>(string name) => Engine.Find(name).GetComponent<T>();

    /// <summary>Loads a scene as the player does at launch: it is built at the end of the frame.</summary>
    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Frames(1);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
            if (SceneManager.current == "Game") Contacts();
        }
    }

    public static void Seconds(float seconds) => Frames((int)System.Math.Ceiling(seconds / Time.fixedDeltaTime - 1e-4));

    /// <summary>Runs frames until done holds, at most the given number of frames.</summary>
    public static void Until(System.Func<bool> done, int frames = 300)
    {
        for (int i = 0; i < frames && !done(); i++) Frames(1);
    }

    /// <summary>Plays the swing that startHitAnim triggered, if it did: the club meets the hit box half a
    /// second later. False when no swing was triggered.</summary>
    public static bool Swing()
    {
        Animator player = GameObjectManager.instance.player.GetComponent<Animator>();
        string swing = player.GetBool("harddrive") ? "harddrive" : player.GetBool("slowHit") ? "slowHit" : null;
        if (swing == null) return false;
        player.SetBool(swing, false);
        Seconds(0.5f);
        BallHitter.instance.gameObject.SendMessage("OnTriggerEnter", Get<Collider>("HitBox"));
        return true;
    }

    /// <summary>Watches the fly-by until the take-shot button shows (at most 8 s).</summary>
    public static void UntilTakeShot()
    {
        Until(() => Obj("TakeShotButton").transform.localScale.x != 0, 400);
    }

    /// <summary>The user presses take-shot; the camera flies back until aiming is handed back (at most 8 s).</summary>
    public static void TakeShot()
    {
        CanvasMessageController.instance.ResetActionCamera();
        Until(() => TargetPolActionCamera.AnimationCompleted, 400);
        Frames(2);
    }

    /// <summary>The user swipes, moving dx sideways (and dy up) a frame.</summary>
    public static void Swipe(int frames, float dx, float dy = 0)
    {
        for (int i = 0; i < frames; i++)
        {
            Input.Set(new[] { new Touch { position = new Vector2(300 + dx * i, 300 + dy * i), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved } });
            Frames(1);
        }
    }

    /// <summary>The user stops the power bar where its animation stands and presses shoot; the swing
    /// plays.</summary>
    public static bool Shoot(float power)
    {
        PowerHitAccelerator.Instance.transform.localScale = new Vector3(1, power, 1);
        BallHitManager.Instance.startHitAnim();
        return Swing();
    }

    /// <summary>Runs frames until the hit ball has moved and come to rest or dropped (at most 30 s).</summary>
    public static void UntilRest(System.Action<int> eachFrame = null)
    {
        bool moved = false;
        for (int i = 0; i < 1500 && !BallHitManager.ballInHole && !(moved && BallHitManager.IsballStatic); i++)
        {
            moved |= !BallHitManager.IsballStatic;
            Frames(1);
            eachFrame?.Invoke(i);
        }
    }

    static bool Inside(GameObject region, Vector3 point)
    {
        Vector3 centre = region.transform.position, size = region.transform.localScale;
        return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.z - centre.z) <= size.z / 2;
    }

    static void Contact(GameObject other)
    {
        ball.SendMessage("OnCollisionEnter", new Collision(other.GetComponent<Collider>()));
        other.SendMessage("OnCollisionEnter", new Collision(ball.GetComponent<CapsuleCollider>()));
    }

    static void Contacts()
    {
        GameObject current = GameObject.FindGameObjectWithTag("GolfBall");
        if (current != ball) { ball = current; ground = null; touching = holed = inSlowRegion = sunk = false; }
        if (ball == null) return;
        Rigidbody body = ball.GetComponent<Rigidbody>();
        Vector3 position = ball.transform.position;
        GameObject slow = Obj("SlowRegion");
        if ((Inside(slow, position) && position.y <= slow.transform.localScale.y) != inSlowRegion)
        {
            inSlowRegion = !inSlowRegion;
            slow.SendMessage(inSlowRegion ? "OnTriggerEnter" : "OnTriggerExit", Get<Collider>("BallModel"));
        }
        if (body.isKinematic || body.constraints == RigidbodyConstraints.FreezeAll) { sunk = false; return; }
        if (!holed && position.y <= 0.05f && Inside(Obj("Hole"), position))
        {
            holed = true;
            Contact(Obj("Hole"));
        }
        else if (sunk) return; // the water holds nothing up: the ball sinks until it is put back
        else if (position.y <= 0)
        {
            GameObject under = new[] { "Green", "Lake", "Fairway", "Rough", "Bunker" }.Select(Obj).Where(g => Inside(g, position))
                .OrderBy(g => g.transform.localScale.x * g.transform.localScale.z).FirstOrDefault();
            if (sunk = under == Obj("Lake")) { Contact(under); return; }
            ball.transform.position = new Vector3(position.x, 0, position.z);
            Vector3 velocity = body.velocity;
            velocity.y = velocity.y < -2 ? -velocity.y * ball.GetComponent<CapsuleCollider>().material.bounciness : 0;
            body.velocity = velocity;
            if (under != null && (!touching || under != ground)) Contact(under);
            touching = true;
            ground = under;
        }
        else if (position.y > 0.05f && touching && ground != null)
        {
            touching = false;
            ball.SendMessage("OnCollisionExit", new Collision(ground.GetComponent<Collider>()));
        }
    }
}
