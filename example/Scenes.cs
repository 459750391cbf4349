/*
 * The game's scenes, built in code the way the scene files lay them out: "Menu", and the levels
 * "1", "2" and "3", which share one layout. Sprites and materials are blank placeholders with names.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates its scene's objects live and then wires scripts' fields to them. Any Awake
/// on a script runs inside AddComponent, before fields set on the lines after it, while Start waits
/// for the first Engine.Frame, after the whole builder has finished.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each level builder is given the scene that follows it, which ends up in
    /// GoNextLevel.ChangeLvl: 1 leads to 2, 2 to 3 and 3 back to Menu.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["Menu"] = Menu;
        Engine.Scenes["1"] = () => Level("2");
        Engine.Scenes["2"] = () => Level("3");
        Engine.Scenes["3"] = () => Level("Menu");
    }

    /// <summary>
    /// Every object is live from its constructor on, so Engine.Prefab must be called on it to make
    /// a template. A null parent leaves it at the root; with active false it and its children stay
    /// out of Find, press and frames until a script calls SetActive(true).
    /// </summary>
    static GameObject Make(string name, Vector3 position = default, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each call makes its own root object named after the sound; playing it prints that name.
    /// </summary>
    static AudioSource Sound(string name) => Make(name).AddComponent<AudioSource>();

    /// <summary>
    /// A Sprite is not a GameObject, so it never joins Engine.Objects; only its name shows, through
    /// Describe.
    /// </summary>
    static Sprite Sprite(string name) => new Sprite { name = name };

    /// <summary>
    /// The Image sits on the button's own object, where Describe reads the sprite from. A button
    /// under an inactive parent is not active in the hierarchy, so the host refuses to press it.
    /// </summary>
    static Button Button(string name, GameObject parent)
    {
        var b = Make(name, default, parent).AddComponent<Button>();
        b.gameObject.AddComponent<Image>();
        return b;
    }

    static void Menu()
    {
        Make("GameControl").AddComponent<GameControl>();
        var menu = Make("Menu").AddComponent<Menu>();
        var click1 = Sound("Click1");
        var startPlay = Sound("StartPlay");
        menu.Click1 = click1;
        menu.StartPlay = startPlay;
        menu.StartGame = Sound("StartGame");
        menu.Click2 = Sound("Click2");
        var play = Button("Play", null);
        menu.PlayB = play.gameObject;
        var sound = Button("Sound", null);
        // The sound button starts inactive, so press Sound answers that it is not on screen until
        // a script turns it on.
        sound.gameObject.SetActive(false);
        var soundManeger = sound.gameObject.AddComponent<SoundManeger>();
        soundManeger.SoundOn = Sprite("SoundOn");
        soundManeger.SoundOff = Sprite("SoundOff");
        soundManeger.Click1 = click1;
        soundManeger.StartPlay = startPlay;
        sound.GetComponent<Image>().sprite = soundManeger.SoundOn;
        menu.SoundStat = sound.gameObject;
        menu.MenuHighestScore = Make("MenuHighestScore").AddComponent<Text>().transform;
        menu.SpacePoints = Make("SpacePoints", active: false);
        play.onClick.AddListener(menu.playnow);
        Button("More", null).onClick.AddListener(menu.more);
        Button("Options", null).onClick.AddListener(menu.options);
        sound.onClick.AddListener(soundManeger.SoundState);
    }

    static void Level(string next)
    {
        // The tag is what Camera.main looks for. ShootBall and SpeedMovingControler sit on the
        // camera and share its one BoxCollider.
        var camera = Make("MainCamera", tag: "MainCamera");
        camera.AddComponent<Camera>();
        var shoot = camera.AddComponent<ShootBall>();
        shoot.CameraDist = camera;
        shoot.CameraRigid = camera.AddComponent<Rigidbody>();
        shoot.MainCamerabox = camera.AddComponent<BoxCollider>();
        var speed = camera.AddComponent<SpeedMovingControler>();
        speed.IncreaseSpeed = 30;
        speed.DecreaseSpeed = 10;
        speed.MainCamerabox = shoot.MainCamerabox;

        // Score is the parent of the HUD entries below, so turning Score off hides them all
        // through activeInHierarchy; the fields get each entry's transform, not its Text.
        shoot.Score = Make("Score");
        shoot.DistChecker = Make("Distance", default, shoot.Score).AddComponent<Text>().transform;
        shoot.BallChecker = Make("Balls", default, shoot.Score).AddComponent<Text>().transform;
        shoot.Ball2x = Make("Ball2x", default, shoot.Score).AddComponent<Image>().transform;
        shoot.CurrentScore = Make("CurrentScore", default, shoot.Score).AddComponent<Text>().transform;
        shoot.HighScore = Make("HighScore", default, shoot.Score).AddComponent<Text>().transform;
        shoot.BallsThrown = Make("BallsThrown", default, shoot.Score).AddComponent<Text>().transform;
        shoot.ObjectsBrocken = Make("ObjectsBrocken", default, shoot.Score).AddComponent<Text>().transform;
        shoot.outofballs = Make("outofballs", active: false);
        shoot.PauseGamingButton = Make("PauseGamingButton");
        shoot.PauseGaming = Button("PauseGaming", shoot.PauseGamingButton);
        // These overlays start inactive and their buttons are children, so none of those buttons
        // can be pressed until a script activates the parent.
        shoot.PauseGame = Make("PauseGame", active: false);
        shoot.GameMenu = Button("GameMenu", shoot.PauseGame);
        shoot.GameRestart = Button("GameRestart", shoot.PauseGame);
        shoot.GameResume = Button("GameResume", shoot.PauseGame);
        shoot.PauseGame2 = Make("PauseGame2", active: false);
        shoot.GameMenu2 = Button("GameMenu2", shoot.PauseGame2);
        shoot.GameRestart2 = Button("GameRestart2", shoot.PauseGame2);
        shoot.levelDone = Make("levelDone", active: false);
        shoot.GameMenu3 = Button("GameMenu3", shoot.levelDone);

        shoot.LoseBall = Sound("LoseBall");
        shoot.ShootBall1 = Sound("ShootBall1");
        shoot.ShootBall2 = Sound("ShootBall2");
        shoot.GameOver = Sound("GameOver");
        // The level makes its own Click1 and Click2; the Menu's were removed when this scene
        // loaded unless kept by DontDestroyOnLoad.
        shoot.Click1 = Sound("Click1");
        shoot.Click2 = Sound("Click2");
        shoot.levelfinsihed = Sound("levelfinsihed");
        shoot.GameMusic = Sound("GameMusic");

        // Engine.Prefab takes the object out of the live list at once, so components added after
        // it get no Awake, no Start and no Update; only copies made by Instantiate are live, and
        // each copy gets Awake.
        var detecter = Engine.Prefab(Make("SphereDetecter", tag: "sphere"));
        detecter.AddComponent<SphereCollider>();
        detecter.AddComponent<Destroyerall>().DieTime = 0.5f;
        shoot.ball = Engine.Prefab(Make("ball", tag: "ball"));
        shoot.ball.AddComponent<Rigidbody>();
        var ball = shoot.ball.AddComponent<ballDestroyer>();
        ball.TimeDestroy = 3;
        ball.SphereDetecter = detecter;
        // BallCollider points at the template's own collider; Instantiate remaps it to the copy's
        // collider, while SphereDetecter, another template, is left pointing at that template.
        ball.BallCollider = shoot.ball.AddComponent<SphereCollider>();
        (shoot.ball1, shoot.ball2, shoot.ball3) = (LoseBall(1), LoseBall(2), LoseBall(3));
        (shoot.ball4, shoot.ball5, shoot.ball6) = (LoseBall(4), LoseBall(5), LoseBall(6));

        // One set of four smash sounds and one UpgradePower source are shared by Pyramids,
        // LeftRightMove and test, as is the Holders object.
        var smash = new[] { Sound("Smash1"), Sound("Smash2"), Sound("Smash3"), Sound("Smash4") };
        var upgrade = Sound("UpgradePower");
        var holders = Make("Holders");

        // Along the z axis the level runs Speeder 20, Slower 30, Pyramid 40, Pivot 50,
        // LeftRightBar 60, Spinner 70, UpDownBar 80, Orbiter 90, TallBar 100, Rectangle 110, Box
        // 120, SmashBar 130, Laser 140, CheckPoint 150, Glass 160, Glass2 170, Background 180,
        // GoNextLevel 200 and EndOfLevel 210.
        var pyramid = Make("Pyramid", new Vector3(0, 0, 40), tag: "Pyramid");
        pyramid.AddComponent<BoxCollider>();
        var pyramids = pyramid.AddComponent<Pyramids>();
        pyramids.PyramidPos = Make("PyramidPos", new Vector3(0, 2, 40));
        pyramids.SmashedPyramid = Engine.Prefab(Make("SmashedPyramid"));
        // The smashed template's collider starts disabled, so Engine.Collide ignores a copy until
        // a script enables it; SmashNow is remapped to each copy's own collider.
        var smashNow = pyramids.SmashedPyramid.AddComponent<BoxCollider>();
        smashNow.enabled = false;
        pyramids.SmashedPyramid.AddComponent<SmashPyramidScript>().SmashNow = smashNow;
        pyramids.EarnBallSprite2 = Make("EarnBall2", active: false);
        pyramids.EarnBallSprite3 = Make("EarnBall3", active: false);
        pyramids.Holders = holders;
        (pyramids.Smash1, pyramids.Smash2, pyramids.Smash3, pyramids.Smash4, pyramids.UpgradePower) = (smash[0], smash[1], smash[2], smash[3], upgrade);

        var tallBar = Engine.Prefab(Make("SmashTallBar"));
        var leftRight = Make("LeftRightBar", new Vector3(0, 0, 60));
        leftRight.AddComponent<BoxCollider>();
        // LeftRightMove gets the bar's own Rigidbody, V1 -3 and V2 3, and the SmashTallBar
        // template that test also uses.
        var move = leftRight.AddComponent<LeftRightMove>();
        move.rb = leftRight.AddComponent<Rigidbody>();
        (move.V1, move.V2, move.SmashTallBar, move.holders) = (-3, 3, tallBar, holders);
        (move.Smash1, move.Smash2, move.Smash3, move.Smash4, move.UpgradePower) = (smash[0], smash[1], smash[2], smash[3], upgrade);

        var upDown = Make("UpDownBar", new Vector3(0, 2, 80));
        upDown.AddComponent<BoxCollider>();
        var lift = upDown.AddComponent<UpDownMove>();
        lift.rb = upDown.AddComponent<Rigidbody>();
        (lift.V1, lift.V2, lift.Vbar, lift.Holders) = (0, 4, Engine.Prefab(Make("Vbar")), holders);

        var bar = Make("TallBar", new Vector3(0, 0, 100));
        bar.AddComponent<BoxCollider>();
        var broken = bar.AddComponent<test>();
        (broken.InstantiateChanger, broken.SmashTallBar, broken.round) = (2, tallBar, Make("Round", new Vector3(0, 1, 100)));
        (broken.Smash1, broken.Smash2, broken.Smash3, broken.Smash4) = (smash[0], smash[1], smash[2], smash[3]);

        Make("Box", new Vector3(2, 0, 120), tag: "Box").AddComponent<BoxCollider>();
        var smashBar = Make("SmashBar", new Vector3(0, 0, 130));
        smashBar.AddComponent<BoxCollider>();
        var smashBox = Make("SmashBox", new Vector3(0, 1, 130)).AddComponent<Rigidbody>();
        // With FreezePositionZ, Engine.Frame puts z back after each move by velocity, so the
        // SmashBox only moves in x and y.
        smashBox.constraints = RigidbodyConstraints.FreezePositionZ;
        smashBar.AddComponent<SmashBar>().SmashBox = smashBox;

        var checkPoint = Make("CheckPoint", new Vector3(0, 0, 150));
        checkPoint.AddComponent<BoxCollider>();
        var check = checkPoint.AddComponent<CheckPoints>();
        check.door1 = Door("Door1", "door1", 1);
        check.door2 = Door("Door2", "door2", -1);
        check.CheckDone = Make("CheckDone", active: false);
        check.CheckProgress = Make("CheckProgress", new Vector3(0, 3, 150), tag: "CheckProgress");
        check.CheckProgress.AddComponent<BoxCollider>();
        check.CheckedSound = Sound("CheckedSound");

        var goNext = Make("GoNextLevel", new Vector3(0, 0, 200));
        goNext.AddComponent<Image>();
        goNext.AddComponent<BoxCollider>();
        // ChangeLvl is the next scene's name from Register, e.g. "2" when this builds level 1.
        var nextLevel = goNext.AddComponent<GoNextLevel>();
        (nextLevel.Background, nextLevel.ChangeLvl) = (Sprite("Background"), next);
        Make("EndOfLevel", new Vector3(0, 0, 210), tag: "nextlevel").AddComponent<BoxCollider>();

        // Rate sits on levelDone itself, which is also its LevelDone field; its Rating, Feedback
        // and Back buttons hang under the inactive RatingNote, while RateLable is directly under
        // levelDone.
        var rate = shoot.levelDone.AddComponent<Rate>();
        rate.LevelDone = shoot.levelDone;
        rate.RatingNote = Make("RatingNote", active: false);
        Button("RateLable", shoot.levelDone).onClick.AddListener(rate.RateLable);
        Button("Rating", rate.RatingNote).onClick.AddListener(rate.Rating);
        Button("Feedback", rate.RatingNote).onClick.AddListener(rate.Feedback);
        Button("Back", rate.RatingNote).onClick.AddListener(rate.Back);

        var pause = Button("Pause", null);
        var pauser = pause.gameObject.AddComponent<Pause>();
        (pauser.PauseGame, pauser.newSprite, pauser.newSprite1) = (pause, Sprite("Paused"), Sprite("Running"));

        Make("Speeder", new Vector3(0, 0, 20), tag: "speeder").AddComponent<BoxCollider>();
        Make("Slower", new Vector3(0, 0, 30), tag: "slower").AddComponent<BoxCollider>();
        var pivot = Make("Pivot", new Vector3(3, 0, 50)).AddComponent<PivotRotate01>();
        (pivot.HRotate, pivot.rot1, pivot.rot2) = (pivot.gameObject, 30, -30);
        Make("Spinner", new Vector3(-3, 0, 70)).AddComponent<Rotate>();
        Make("Orbiter", new Vector3(3, 0, 90)).AddComponent<trying>().Pivot = new Vector3(0, 0, 2);
        var rectangle = Make("Rectangle", new Vector3(0, -2, 110));
        var rise = rectangle.AddComponent<MoveUpDown>();
        (rise.CameraDistance, rise.Rectangle, rise.upf, rise.DistanceControler) = (camera, rectangle, rectangle.AddComponent<Rigidbody>(), 60);
        var laser = Make("Laser", new Vector3(0, 0, 140)).AddComponent<laserScript>();
        (laser.startPoint, laser.endPoint) = (Make("LaserStart", new Vector3(-4, 1, 140)).transform, Make("LaserEnd", new Vector3(4, 1, 140)).transform);
        // The Beam is a child of the Laser, so it shares the Laser's active state; its two ends
        // read (0, 0, 0) in Describe until SetPosition is called.
        Make("Beam", new Vector3(0, 1, 140), laser.gameObject).AddComponent<LineRenderer>();
        var glass = Make("Glass", new Vector3(0, 0, 160));
        // Both glass objects start with their renderer off; Visibilty gets a material named Glass
        // and the first glass's BoxCollider.
        glass.AddComponent<Renderer>().enabled = false;
        var visibilty = glass.AddComponent<Visibilty>();
        (visibilty.material, visibilty.ForMoments) = (new Material { name = "Glass" }, glass.AddComponent<BoxCollider>());
        var glass2 = Make("Glass2", new Vector3(0, 0, 170));
        glass2.AddComponent<Renderer>().enabled = false;
        glass2.AddComponent<BoxCollider>();
        glass2.AddComponent<Visibilty2>().material = new Material { name = "Glass" };
        Make("Background", new Vector3(0, 0, 180), tag: "Background").AddComponent<BoxCollider>();
    }

    /// <summary>
    /// Six separate templates, loseball1 to loseball6, each with a Rigidbody and a
    /// LoseBallDestroyer with TimeDestroy 2.
    /// </summary>
    static GameObject LoseBall(int number)
    {
        var lose = Engine.Prefab(Make("loseball" + number));
        lose.AddComponent<Rigidbody>();
        lose.AddComponent<LoseBallDestroyer>().TimeDestroy = 2;
        return lose;
    }

    /// <summary>
    /// Returns the Rigidbody, which is what CheckPoints keeps; x is 1 or -1, beside the checkpoint
    /// at z 150, and z is frozen as for the SmashBox.
    /// </summary>
    static Rigidbody Door(string name, string tag, float x)
    {
        var door = Make(name, new Vector3(x, 0, 150), tag: tag);
        door.AddComponent<BoxCollider>();
        var body = door.AddComponent<Rigidbody>();
        body.constraints = RigidbodyConstraints.FreezePositionZ;
        return body;
    }
}
