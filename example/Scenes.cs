// The host's part: builds the three scenes that the game loads, as the Unity scene files would hold
// them: objects, tags and component fields. Art is blank placeholders named as the scripts match them.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Course order sets the environment index: each name labels a course sprite and a course
    /// prefab, so index 0 is the first course.
    /// </summary>
    public static readonly string[] Courses = { "Green Valley", "Sunny Beach", "Desert Dunes" };
    /// <summary>
    /// Skybox names, used by both the weather button and the sky mover.
    /// </summary>
    static readonly string[] Skies = { "Sunny", "Cloudy", "Night" };

    /// <summary>
    /// Scene names must match the strings passed when loading; Host.Frames also compares the
    /// current scene with "Game" before it simulates contacts.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("Preloader", Preloader);
        SceneManager.Register("Mainmenuescene", MainMenu);
        SceneManager.Register("Game", Game);
    }

    /// <summary>
    /// The parent is set before the position, so x, y and z are local to the parent; the active
    /// state is applied last, after naming and tagging.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
    {
        var obj = new GameObject(name) { tag = tag };
        if (parent != null) obj.transform.SetParent(parent.transform);
        obj.transform.localPosition = new Vector3(x, y, z);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// The optional setter runs on the new component right after it is added, and the component is
    /// returned so calls can chain through its gameObject.
    /// </summary>
    static T Add<T>(this GameObject obj, Action<T> set = null) where T : Component, new()
    {
        T component = obj.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    /// <summary>
    /// An asset carries nothing but its name, which is what the scripts match it by.
    /// </summary>
    static T Asset<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };
    static Text Label(string name, GameObject parent) => Obj(name, parent).Add<Text>();
    /// <summary>
    /// Each call makes fresh Material objects, so the two users of the skyboxes hold separate
    /// arrays.
    /// </summary>
    static Material[] Skyboxes() => Array.ConvertAll(Skies, Asset<Material>);

    /// <summary>A box region on the ground: position is its centre, the scale its size.</summary>
    static GameObject Region(string name, GameObject parent, float x, float z, float width, float length, string tag = "Untagged")
    {
        // The region sits at ground height; Host.Inside treats the scale's x and z as the full
        // width and length around the centre, so a 0.8 × 0.8 region at z 20 covers x −0.4..0.4 and
        // z 19.6..20.4.
        GameObject region = Obj(name, parent, x, 0, z, tag);
        region.transform.localScale = new Vector3(width, 1, length);
        region.Add<Collider>();
        return region;
    }

    /// <summary>
    /// Clip names Heavy and Light match the SoundType value names, and each scene builds its own
    /// sound object.
    /// </summary>
    static void ButtonSounds() =>
        Obj("ButtonSound").Add<AudioSource>().gameObject.Add<ButtonSound>(b => b.sounds = new[] { Asset<AudioClip>("Heavy"), Asset<AudioClip>("Light") });

    static void Preloader()
    {
        ButtonSounds();
        // The loading panel starts hidden, and Program prints whether the preloader's handler has
        // shown it.
        GameObject loadingPanel = Obj("LoadingPanel", active: false);
        Obj("Preloader").Add<PreloaderGolf>(p => p.loadingPanel = loadingPanel);
    }

    static void MainMenu()
    {
        ButtonSounds();
        Animator menuCamera = Obj("MenuCamera").Add<Animator>();
        GameObject canvas = Obj("MenuCanvas");
        GameObject backButton = Obj("BackButton", canvas);
        Button playButton = Obj("PlayGameButton", canvas).Add<Button>();
        GameObject loadingPanel = Obj("LoadingPanel", canvas, active: false);
        playButton.gameObject.Add<GotoGamePlay>();
        // Builds one panel and one button per MenuePanels value, in the enum's order, named for
        // example "TopPanel" and "TopButton"; the panel list handed to the manager keeps that same
        // order.
        var panels = Array.ConvertAll((MenuePanels[])Enum.GetValues(typeof(MenuePanels)), state =>
        {
            GameObject panel = Obj(state + "Panel", canvas);
            panel.Add<Animator>();
            // Each button knows its own panel state and the play button.
            Obj(state + "Button", canvas).Add<ActionEvents>(a => { a.PanelState = state; a.gameSceneButton = playButton; });
            return panel.Add<PanelScript>(p => p.PanelState = state);
        });
        Animator exitPanel = Obj("ExitPanel", canvas).Add<Animator>();
        // The manager object carries the tag "PanelManger" exactly as spelled, so it can be found
        // by tag.
        Obj("EventSystem", tag: "PanelManger").Add<MenuePanelManager>(m =>
        {
            m.actionCamera = menuCamera;
            m.panelslist = panels;
            m.backButton = backButton;
            m.exitGamePanel = exitPanel;
        });
        Obj("SelectPlayerButton", canvas).Add<playerSelection>();
        Image playerImage = Obj("PlayerImage", canvas).Add<Image>();
        Obj("PlayerImageSelector", canvas).Add<PlayerImageSelector>(p =>
        {
            p.playerSprites = new[] { Asset<Sprite>("Player1"), Asset<Sprite>("Player2") };
            p.playerImage = playerImage;
        });

        GameObject models = Obj("PlayerModels");
        // Two models; the skin controller below reuses Models[0] and Models[1] as its players'
        // objects.
        models.Add<ModelSelecter>(m => m.Models = new[] { Obj("Model1", models), Obj("Model2", models) });
        GameObject skin = Obj("SkinController", canvas);
        GameObject modelButtons = Obj("ModelButtons", canvas);
        GameObject doneButton = Obj("DoneButton", canvas, active: false);
        Button skinBack = Obj("SkinBackButton", canvas).Add<Button>();
        skin.Add<PersonSkinController>(s =>
        {
            // Two players, matching the two models, each with one material named after every
            // BodyPart value and seven textures: two body, three head and two back.
            s.players = new Player[2];
            s.playerTexture = new PlayerTextures[2];
            for (int i = 0; i < 2; i++)
            {
                s.players[i] = new Player { playerObject = models.GetComponent<ModelSelecter>().Models[i], part = Array.ConvertAll(Enum.GetNames(typeof(BodyPart)), Asset<Material>) };
                s.playerTexture[i] = new PlayerTextures { textures = Array.ConvertAll(new[] { "Body1", "Body2", "Head1", "Head2", "Head3", "Back1", "Back2" }, Asset<Texture>) };
            }
            s.defaulTexture = new[] { Asset<Texture>("Default1"), Asset<Texture>("Default2") };
            s.actionCamera = menuCamera;
            s.backButton = skinBack;
            s.DoneButton = doneButton;
            s.modelButtonsGroup = modelButtons;
        });
        // One selector per BodyPart value, named for example "HeadSelector", which is the one
        // Program presses.
        foreach (BodyPart part in Enum.GetValues(typeof(BodyPart)))
            Obj(part + "Selector", skin).Add<BodyPartSelector>(b => b.bodyPart = part);

        // The course name label is the "CourseName" text that Program prints after choosing a
        // course.
        Obj("CourseSelection", canvas).Add<EnvironmentSelectionScreen>(e =>
        {
            e.beachName = Label("CourseName", canvas);
            e.displayImage = Obj("CourseImage", canvas).Add<Image>();
            e.environmentSprites = Array.ConvertAll(Courses, Asset<Sprite>);
            e.nextButton = Obj("NextCourseButton", canvas).Add<Button>();
            e.previousButton = Obj("PreviousCourseButton", canvas).Add<Button>();
        });
        Obj("WeatherButton", canvas).Add<Changeweather>(c => c.skyboxes = Skyboxes());
    }

    /// <summary>A player model as its prefab holds it: tagged p-N, with a club that swaps Drive and Putter.</summary>
    static GameObject PlayerPrefab(int number, GameObject holder)
    {
        // The tag is "p-1" or "p-2", and Program prints it to show which model reached the game.
        GameObject player = Obj("Player" + number, holder, tag: "p-" + number);
        player.Add<Animator>();
        player.Add<addPlayeInMap>();
        Obj("Body", player, tag: "player");
        // The club is offset 0.5 in both x and z from the player.
        GameObject club = Obj("Club", player, 0.5f, 0, 0.5f);
        club.Add<Collider>();
        club.Add<AudioSource>();
        club.Add<ObjectFeatures>();
        club.Add<BallHitter>(b =>
        {
            // The club objects are named after the Stick values and kept in their order, Drive
            // first, Putter second; the hit clips follow the same order.
            b.golfSticks = new[] { Obj("Drive", club), Obj("Putter", club) };
            b.hitSoundClips = new[] { Asset<AudioClip>("Drive"), Asset<AudioClip>("Putter") };
        });
        return player;
    }

    /// <summary>A course as its prefab holds it: four tees 50 or more from the flag (so that each hole
    /// opens with the fly-by), fairway, bunker, green with the hole and flag, a lake behind the green,
    /// a slow region before it, and the rough as the ground around the whole course.</summary>
    static GameObject CoursePrefab(string name, GameObject holder)
    {
        GameObject course = Obj(name, holder);
        course.Add<LevelManager>(l =>
        {
            // Distances to the flag at (0, 0, 20): Tee1 80, Tee2 55, Tee3 √2713 ≈ 52.1, Tee4 √2605
            // ≈ 51.0; the shot limits pair with the tees by index, so Tee1 allows 3 shots.
            l.levelsOffset = new[] { Obj("Tee1", course, 0, 0, -60), Obj("Tee2", course, 0, 0, -35), Obj("Tee3", course, 3, 0, -32), Obj("Tee4", course, -2, 0, -31) };
            l.levelShotslimit = new[] { 3, 2, 2, 2 };
        });
        GameObject flag = Obj("Flag", course, 0, 0, 20);
        flag.Add<RegiserObject>();
        // The cloth hangs 2 above the flag; the radius is passed as 8.
        flag.Add<HideFlag>(h => { h.flag = Obj("FlagCloth", flag, 0, 2, 0); h.radius = 8; });
        // The hole region lies at the flag's position and is tagged "Goal"; Host reports a contact
        // with it when the ball is at height 0.05 or lower inside it.
        Region("Hole", course, 0, 20, 0.8f, 0.8f, "Goal");
        Obj("FlagCamera", course, 0, 4, 12).Add<SetTargetInBallScript>();

        ParticleSystem groundParticle = Obj("GroundHitParticle", course).Add<ParticleSystem>();
        // Every ground piece shares one hit particle and gets its own audio source, with drag and
        // bounce set per piece.
        void Ground(string pieceName, GroundPart type, float x, float z, float width, float length, float drag, float bounce)
        {
            GameObject piece = Region(pieceName, course, x, z, width, length);
            piece.Add<GroundPortion>(g => { g.groundType = type; g.ballDragValue = drag; g.bounceRate = bounce; });
            piece.Add<AudioSource>();
            piece.Add<Terrainfeatures>(t => { t.groundHitParticle = groundParticle; t.hitSound = Asset<AudioClip>("GroundHit"); });
        }
        // Footprints: the fairway covers x −10..10 and z −65..15, the green x −10..10 and z
        // 15..25, the bunker x 10..30 and z −55..35; the 300 × 300 rough covers them all and is
        // chosen only where no smaller piece applies.
        Ground("Fairway", GroundPart.NiceShotFairway, 0, -25, 20, 80, 1.5f, 0.3f);
        Ground("Green", GroundPart.Hole, 0, 20, 20, 10, 1f, 0.2f);
        Ground("Rough", GroundPart.Scruffy, 0, 0, 300, 300, 3f, 0.2f);
        Ground("Bunker", GroundPart.Trap, 20, -10, 20, 90, 4f, 0.1f);

        // The lake spans x −30..30 and z 25..55; where it overlaps the bunker (x 10..30, z
        // 25..35), both measure 1800, and Host's stable ordering picks the lake because it is
        // listed before the bunker, so the ball sinks there.
        GameObject lake = Region("Lake", course, 0, 40, 60, 30, "waterHazard");
        lake.Add<Renderer>(r => r.sharedMaterials = new[] { Asset<Material>("Water"), Asset<Material>("Foam") });
        // One render queue per material, in the same order as the materials.
        lake.Add<SetRenderQueue>(s => s.queues = new[] { 3000, 3001 });
        // The splash starts hidden.
        GameObject splash = Obj("Splash", course, active: false);
        splash.Add<selfDestroyer>();
        lake.Add<WaterFeatures>(w => { w.hitSound = lake.Add<AudioSource>(); w.hitParticle = splash; });
        // The slow region spans x −10..10 and z 8..12, short of the green at z 15; Host reports
        // entry only while the ball is inside it at height 1 or lower, that height being the
        // scale's y.
        Region("SlowRegion", course, 0, 10, 20, 4).Add<SuckBall>();
        Obj("Birds", course, 10, 15, 0).Add<ParticleSystem>().gameObject.Add<REmitter>();
        return course;
    }

    static void Game()
    {
        ButtonSounds();
        // The player and course prefabs are kept under this inactive holder.
        GameObject prefabs = Obj("Prefabs", active: false);

        GameObject ball = Obj("GolfBall", tag: "GolfBall");
        // FreezeAll makes Rigidbody.Step skip the ball entirely, and Host.Contacts reports no
        // ground contacts while the ball is frozen.
        ball.Add<Rigidbody>(r => { r.mass = 14; r.constraints = RigidbodyConstraints.FreezeAll; });
        ball.Add<CapsuleCollider>();
        ball.Add<TrailRenderer>();
        // The hit manager and the rotator both start disabled.
        BallHitManager ballManager = ball.Add<BallHitManager>(b => b.enabled = false);
        ball.Add<BallRotatorController>(b => b.enabled = false);
        // Host reports the BallModel collider to the slow region, and Host.Swing sends the HitBox
        // collider to the club's BallHitter.
        Obj("BallModel", ball, tag: "BallModel").Add<Collider>();
        Obj("HitBox", ball, tag: "HitBox").Add<Collider>();
        // The spot 3 up and 8 behind the ball serves both as the action camera's reset point and
        // as the hit manager's camera transform.
        GameObject cameraSpot = Obj("CameraSpot", ball, 0, 3, -8);
        GameObject afterShotSpot = Obj("AfterShotSpot", ball, 4, 1.5f, -2);
        GameObject distanceTarget = Obj("DistanceTarget", tag: "target");
        Obj("DistanceMarker", ball).Add<calculatedistance>(c => c.target = distanceTarget);

        // This object carries the "MainCamera" tag so that Camera.main finds its camera.
        GameObject mainCamera = Obj("Main Camera", tag: "MainCamera");
        Camera camera = mainCamera.Add<Camera>();
        GameObject positionIndicator = Obj("FlagPositionIndicator", active: false);
        mainCamera.Add<OrbitCam>(o => { o.target = ball.transform; o.targetObject = ball.transform; o.afterShotTransform = afterShotSpot.transform; });
        // The action camera starts disabled.
        mainCamera.Add<TargetPolActionCamera>(t => { t.enabled = false; t.resetTransform = cameraSpot.transform; t.GolfBall = ballManager; t.positionIndicator = positionIndicator; });
        GameObject ballCamera = Obj("BallCamera");
        ballCamera.Add<LookBallCamera>();
        ballCamera.Add<MainCameracontroller>();
        Obj("ActionCamera", y: 5, z: -70).Add<ActionCamera>(a => a.Ball = ball);
        Obj("SpectatorCamera", null, 15, 5, 0).Add<LookAtObject>(l => l.Target = ball);
        Obj("MapCamera").Add<SmoothFollowTarget>(s => s.target = ball.transform);
        Obj("BallShadow").Add<BallParentSettings>(b => b.Ball = ball.transform);
        Obj("MapCanvas").Add<MapCanvasController>();
        GameObject thirdPerson = Obj("ThirdPerson");
        thirdPerson.Add<ThirdPersonPositionController>(t => { t.thirdPersonObject = Obj("ThirdPersonModel", thirdPerson, 1, 0, 0); t.thirdPersonCamera = Obj("ThirdPersonCamera", thirdPerson, 0, 2, -3); });
        GameObject hud = Obj("HudCanvas");
        hud.Add<ThirdPersonInputController>(t => { t.mobileControlCanvas = Obj("MobileControls", hud); t.FarmodeCanvas = Obj("FarModeControls", hud); });
        Obj("CloseCameraImage", hud).Add<RawImage>().gameObject.Add<CloseCameraImageProjec>();
        Obj("GolfPlayerImage", hud).Add<RawImage>().gameObject.Add<GolfPlayerCameraImage>();
        Obj("ThirdPersonImage", hud).Add<RawImage>().gameObject.Add<ThirdPersonCameraImage>();
        GameObject targetCamera = Obj("TargetCamera", active: false);
        Obj("ToTargetAnimation", active: false).Add<TotargetAnimtion>(t => t.Camera = targetCamera);
        Obj("Sky").Add<MoveSkyBox>(m => m.skyBoxes = Skyboxes());
        Obj("IntroParticles").Add<DestroyObject>();
        Obj("Timer", hud).Add<Timer>(t => { t.guiText = Label("TimerText", hud); t.attacksound = Obj("AttackSound", active: false); });

        GameObject inputControls = Obj("InputControls");
        // The shot controls start hidden, and Program prints whether they show after take-shot.
        GameObject shotControls = Obj("ShotControls", inputControls, active: false);
        Obj("InputSwitch").Add<CavasInputController>(c => c.Canvas = shotControls);
        // Host.Shoot writes the chosen power into this bar's y scale.
        PowerHitAccelerator powerBar = Obj("PowerBar", shotControls).Add<PowerHitAccelerator>();
        powerBar.gameObject.Add<Animator>();
        Obj("CameraRotateButton", shotControls).Add<CameraRotator>();
        Obj("Pivot").Add<PivitHandler>();

        GameObject canvas = Obj("GameCanvas");
        Text counter = Label("CounterText", canvas);
        Text shotDescription = Label("ShotDescription", canvas);
        shotDescription.gameObject.Add<Animator>();
        GameObject pausePanel = Obj("GamePausePanel", canvas, active: false);
        GameObject helpPanel = Obj("HelpPanel", canvas, active: false);
        GameObject pauseButton = Obj("PauseButton", canvas);
        pauseButton.Add<PauseButtonContrller>(p => p.PauseButtonPanel = pausePanel);
        GameObject winPanel = Obj("GameWinPanel", canvas, active: false);
        winPanel.Add<Renderer>(r => r.sharedMaterials = new[] { Asset<Material>("ScoreBoard") });
        winPanel.Add<OffsetMove>();
        winPanel.Add<TempTexture>(t => { t.Pent = Asset<Material>("Pent"); t.MyTexture = Asset<Texture>("WinTexture"); });
        // These labels carry the names Program's Hud reads.
        canvas.Add<CanvasMessageController>(c =>
        {
            c.CounterText = counter;
            c.FlagDistance = Label("FlagDistance", canvas);
            c.shotsRemain = Label("ShotsRemain", canvas);
            c.holeText = Label("HoleText", canvas);
            c.groundPortion = Label("GroundText", canvas);
            c.driveMode = Label("DriveMode", canvas);
            c.powerBar = Obj("PowerBarImage", canvas).Add<Image>();
            c.power = Obj("PowerImage", canvas).Add<Image>();
            c.CounterSound = Obj("CounterSound", canvas);
            c.pauseGamePanel = pausePanel;
            c.levelFailPanel = Obj("GameFailPanel", canvas, active: false);
            c.levelCompletePanel = winPanel;
            c.loadingScreenPanel = Obj("LoadingPanel", canvas, active: false);
            c.helpDeskPanel = helpPanel;
            c.screenFadeOut = Obj("ScreenFadeOut", canvas, active: false);
            c.speedImageEffect = Obj("SpeedEffect", canvas);
            c.speedImageEffect.Add<Animator>();
            c.pauseButton = pauseButton;
            c.takeShotButton = Obj("TakeShotButton", canvas);
            // A zero scale hides the take-shot button; Host.UntilTakeShot waits until its x scale
            // is no longer zero.
            c.takeShotButton.transform.localScale = Vector3.zero;
        });
        canvas.Add<HelpDesk>(h => h.helpPanel = helpPanel);
        Obj("ScreenPanels", canvas).Add<ScreenPanels>();
        canvas.Add<FlagStickUi>(f =>
        {
            f.flagImage = Obj("FlagArrow", canvas).Add<Image>();
            // The counter label gets its animator here, and FlagStickUi drives it.
            f.CounterTextAnimtor = counter.gameObject.Add<Animator>();
            f.CounterText = counter;
        });

        GameObject cameraFade = Obj("CameraFade");
        cameraFade.Add<Animator>();
        {
            // The hit manager's fields are set after the ball's components exist; its six sounds
            // are separate sources on one object.
            BallHitManager b = ballManager;
            GameObject sounds = Obj("Sounds");
            b.Congratulationsound = sounds.Add<AudioSource>();
            b.shootButtonClickSound = sounds.Add<AudioSource>();
            b.BalldropSound = sounds.Add<AudioSource>();
            b.niceShot = sounds.Add<AudioSource>();
            b.HapplyClap = sounds.Add<AudioSource>();
            b.flashSound = sounds.Add<AudioSource>();
            b.Hiteffect = Obj("HitEffect").Add<ParticleSystem>();
            b.CongratulationEffect = Obj("CongratulationEffect").Add<ParticleSystem>();
            b.powerbar = powerBar;
            b.mainCamera = mainCamera.transform;
            b.mainCameraTransform = cameraSpot.transform;
            // The player stands 1.2 to the ball's left.
            b.PlayerStandPos = Obj("PlayerStandPos", ball, -1.2f, 0, 0);
            b.BallPositionIndicator = Obj("BallPositionIndicator", ball);
            b.arrowIndicator = Obj("ArrowIndicator", ball);
            b.shotDesText = shotDescription;
            b.timeText = Label("TimeText", canvas);
            b.camera = camera;
        }

        // The environments are built one per course name, so their indexes match the order of
        // Courses.
        Obj("GameManager").Add<GameObjectManager>(g =>
        {
            g.Models = new[] { PlayerPrefab(1, prefabs), PlayerPrefab(2, prefabs) };
            g.environments = Array.ConvertAll(Courses, name => CoursePrefab(name, prefabs));
            g.ballManager = ballManager;
            g.hitParticle = Obj("HitParticle");
            g.cameraFade = cameraFade;
            g.inputControls = inputControls;
        });
    }
}
