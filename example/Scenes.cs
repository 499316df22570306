// The host's scene builder: what Unity's scene files would hold, built in code with the values a designer
// sets in the inspector. UI sits around CameraUI (y 20); a level plays around y 0 under the Main Camera.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds every scene from code. Program sets Host.Builder to Build, and Host.Load calls it after
/// removing the previous scene's objects, so every object made here belongs to the scene being
/// loaded.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Picks the builder by scene name. Any name not listed is taken as a level, whose number
    /// starts after its first two characters.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "Cover": Cover(); break;
            case "MainMenu": MainMenu(); break;
            case "LevelSelect": LevelSelect(); break;
            case "Loading": Loading(); break;
            // Substring(2) drops the two-character prefix, so "Lv12" gives 12. A name shorter than
            // two characters throws from Substring, and a rest that is not a number throws from
            // int.Parse.
            default: Level(int.Parse(scene.Substring(2))); break;
        }
    }

    static void Cover()
    {
        _coverManager cover = Make("_coverManager", 0f, 0f).AddComponent<_coverManager>();
        cover.black = Sprite("Black", 0f, 0f);
        cover.splash = Make("Splash", 0f, 0f).AddComponent<Animator>();
        cover.soundSplash1 = Sound("SplashSound");
        // The splash sound object starts inactive, and the host loop gives an inactive object no
        // Awake, Start or Update.
        cover.soundSplash1.SetActive(false);
        Make("AdManager", 0f, 0f).AddComponent<AdManager>();
    }

    static void MainMenu()
    {
        Menu();
        // Positions are world coordinates around CameraUI at y 20: Play sits 1.5 above it and Quit
        // 3 below.
        Button("Play", "LevelSelect", 0f, 21.5f);
        Button("Quit", "Quit", 0f, 17f);
        // Box gives the leaderboard a 1 by 1 Collider2D. Both of its images sit 0.8 above it and
        // start inactive.
        _Leaderboard leaderboard = Box(Make("Leaderboard", -1.5f, 19f), 1f, 1f).AddComponent<_Leaderboard>();
        leaderboard.image1 = Make("image1", -1.5f, 19.8f);
        leaderboard.image2 = Make("image2", -1.5f, 19.8f);
        leaderboard.image1.SetActive(false);
        leaderboard.image2.SetActive(false);
        Box(Make("Achievement", 1.5f, 19f), 1f, 1f).AddComponent<_Achievement>();
    }

    /// <summary>Lv1 to Lv25 on the first panel, Lv26 to Lv50 on the second, off screen at x 8.</summary>
    static void LevelSelect()
    {
        Menu();
        // The panel index (n - 1) / 25 picks each slot's parent: 0 for Lv1 to Lv25, 1 for Lv26 to
        // Lv50.
        GameObject[] panels = { Make("LevelKloter1", -0.26f, 20f), Make("LevelKloter2", 8f, 20f) };
        for (int n = 1; n <= 50; n++)
        {
            // i is the slot on its panel, 0 to 24. The grid is 5 by 5 with spacing 1.1, relative
            // to the panel. i / 5 is integer division, so each row of five shares one y. For Lv7,
            // i = 6, which gives x 1.1 - 2.2 = -1.1 and y 2.2 - 1.1 = 1.1.
            int i = (n - 1) % 25;
            GameObject level = Make("Lv" + n, i % 5 * 1.1f - 2.2f, 2.2f - i / 5 * 1.1f, panels[(n - 1) / 25]);
            // Each slot's LevelManager gets the slot's own name as UnlockedLevel, an Open button
            // whose action is that level's scene name, and a Locked object, both at the slot's
            // centre.
            LevelManager manager = level.AddComponent<LevelManager>();
            manager.UnlockedLevel = "Lv" + n;
            manager.Open = Button("Open", "Lv" + n, 0f, 0f, level);
            manager.Locked = Make("Locked", 0f, 0f, level);
        }
        // The arrow stands at (2.2, 16.2), 3.8 below CameraUI, and holds both panels.
        NextKloter arrow = Box(Make("Arrow", 2.2f, 16.2f), 1f, 1f).AddComponent<NextKloter>();
        arrow.LevelKloter1 = panels[0];
        arrow.LevelKloter2 = panels[1];
    }

    static void Loading()
    {
        Make("LoadingManager", 0f, 0f).AddComponent<LoadingManager>().black = Sprite("Black", 0f, 0f);
        Make("Spinner", 0f, 0f).AddComponent<LoadingRotate>().speed = 5f;
    }

    /// <summary>
    /// The launcher slides at y 4; the finish positions lie at y -10 (x -1.5, 0 and 1.5), with a clear
    /// straight drop to each. Obstacles stand at the sides (x ±2.6), the moving one crosses at y -5.
    /// </summary>
    static void Level(int n)
    {
        UiCamera();
        GameObject mainCamera = Make("Main Camera", 0f, 0f);
        // Make left the camera at z 0. With no parent, this local position is also its world
        // position.
        mainCamera.transform.localPosition = new Vector3(0f, 0f, -10f);
        mainCamera.AddComponent<Camera>();
        cameraFollowObject follow = mainCamera.AddComponent<cameraFollowObject>();
        follow.minY = -6f;
        follow.speed = 2f;

        GameObject manager = Make("GameManager", 0f, 0f);
        GameManager game = manager.AddComponent<GameManager>();
        game.thisLevel = "Lv" + n;
        // Lv50 has no following level, so its next target is the level-select scene; Lv7 gives
        // "Lv8".
        game.nextLevel = n < 50 ? "Lv" + (n + 1) : "LevelSelect";
        game.ThisLevel = n;
        // Both end panels start inactive at y 30. WinUI's four buttons span x -2.25 to 2.25, and
        // FailUI's three span -1.5 to 1.5.
        game.WinUI = Panel("WinUI", "NextLevel", "Restart", "LevelSelect", "MainMenu");
        game.FailUI = Panel("FailUI", "Restart", "LevelSelect", "MainMenu");
        // RandomLocation gets an empty list, not null.
        manager.AddComponent<RandomLocation>().ElementCopy = new List<GameObject>();

        GameObject moving = Make("Moving", 0f, 4f);
        Controllers control = moving.AddComponent<Controllers>();
        control.gravity = 0.75f;
        // Ball 0 is a child of the launcher and moves with it. Ball 1 has no parent, so it starts
        // at the world origin, and it is made inactive.
        control.ball = new[] { Ball("Ball 0", moving), Ball("Ball 1", null) };
        control.ball[1].SetActive(false);

        ListOfElementPos finish = Make("FinishPosition", 0f, -10f).AddComponent<ListOfElementPos>();
        finish.Position = new List<Transform> { Make("Pos1", -1.5f, -10f).transform, Make("Pos2", 0f, -10f).transform, Make("Pos3", 3f, -10f).transform };
        // Position[2] is Pos3, made at x 3. Its PositionFinish gets positionX 1.5.
        finish.Position[2].gameObject.AddComponent<PositionFinish>().positionX = 1.5f;
        finish.Element = new List<GameObject>();
        for (int i = 0; i < 6; i++)
        {
            // The six elements stack at x 6, from y -10 down in steps of 1.5, so Element6 sits at
            // -17.5.
            GameObject element = Box(Make("Element" + (i + 1), 6f, -10f - 1.5f * i), 1f, 1f);
            element.tag = "Element";
            // i % 5 gives enum values 0 to 4, so Element6 gets the same type as Element1.
            element.AddComponent<Element>().elemenType = (ElemenType)(i % 5);
            finish.Element.Add(element);
        }

        // textLevel sits 4 above CameraUI and TextInfo at the panels' height of 30. TimeUp and the
        // black sprite sit at CameraUI's own height.
        Text("textLevel", 24f, "");
        Text("TextInfo", 30f, "");
        Text("TimeUp", 20f, "TIME UP");
        Sprite("Black", 0f, 20f);
        foreach (string sound in new[] { "Boink", "BoingLow", "WinSFX", "ButtonSFX", "BombSfx", "WaterSfx", "ListrikFx", "KipasSFX" })
        {
            // Each sound gets its own object, named after the sound, holding an AudioSource.
            Sound(sound);
        }

        // The right column stands at x 2.6 with heights 2, -1, -3.5, -6 and -8.5. The last
        // argument makes the wind and statis boxes triggers and leaves the rest solid.
        Obstacle("WindObstacle", 2.6f, 2f, 0.6f, 2f, true).AddComponent<WindObstacle>();
        Obstacle("StatisObstacle", 2.6f, -1f, 0.6f, 1f, true).AddComponent<StatisObstacle>();
        GameObject bouncer = Obstacle("Bouncer", 2.6f, -3.5f, 0.6f, 0.5f, false);
        bouncer.AddComponent<Animator>();
        bouncer.AddComponent<BounceManaer>();
        ObstacleEffect water = Obstacle("Water", 2.6f, -6f, 0.6f, 1f, false).AddComponent<ObstacleEffect>();
        water.effect = Effect.Air;
        water.airFX = Prefab("Splash");
        GameObject bomb = Obstacle("Bomb", 2.6f, -8.5f, 0.6f, 0.6f, false);
        // Bomb, Electric and MovingObstacle are the only objects given the tag Obstacle. Pantul
        // carries a tag of its own name.
        bomb.tag = "Obstacle";
        ObstacleEffect blast = bomb.AddComponent<ObstacleEffect>();
        blast.effect = Effect.Bom;
        blast.bomFx = Prefab("Explosion");
        bomb.AddComponent<BombSfx>();
        bomb.AddComponent<BomRotation>().speed = 90f;

        // The left column at x -2.6 repeats the right column's first four heights.
        GameObject electric = Obstacle("Electric", -2.6f, 2f, 0.6f, 0.6f, false);
        electric.tag = "Obstacle";
        electric.AddComponent<ObstacleEffect>().effect = Effect.Listrik;
        electric.AddComponent<ListrikObs>();
        GameObject open = Obstacle("OpenObstacle", -2.6f, -1f, 0.6f, 1f, true);
        open.AddComponent<Animator>();
        OpenObstacle doors = open.AddComponent<OpenObstacle>();
        // The doors stand 0.3 to each side of the opening box and 1 below it.
        doors.door1 = Make("Door1", -2.3f, -2f);
        doors.door2 = Make("Door2", -2.9f, -2f);
        Obstacle("Pantul", -2.6f, -3.5f, 0.6f, 0.3f, false).tag = "Pantul";
        GameObject teleport = Obstacle("TeleportObstacle", -2.6f, -6f, 0.6f, 0.6f, false);
        teleport.AddComponent<Animator>();
        // The teleport target is a bare object at (0, -7.5), midway between the moving obstacle's
        // row at -5 and the finish row at -10.
        teleport.AddComponent<TeleportObstacle>().teleLoc = Make("TeleportTarget", 0f, -7.5f).transform;
        // Starts at x -4, outside the left column, as a 1 by 0.4 box at y -5.
        GameObject mover = Obstacle("MovingObstacle", -4f, -5f, 1f, 0.4f, false);
        mover.tag = "Obstacle";
        mover.AddComponent<MovingObstacle>().Direction = Directionn.Right;
    }

    /// <summary>
    /// The parent is set before the position, so x and y are measured from the parent when there is
    /// one, and are world coordinates otherwise.
    /// </summary>
    static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>
    /// Hands back the same object, so calls can be chained. The host's physics reads this size when
    /// it tests overlap.
    /// </summary>
    static GameObject Box(GameObject go, float width, float height)
    {
        go.AddComponent<Collider2D>().size = new Vector2(width, height);
        return go;
    }

    /// <summary>
    /// trigger decides whether the host's Contact sends this object OnTrigger or OnCollision
    /// messages.
    /// </summary>
    static GameObject Obstacle(string name, float x, float y, float width, float height, bool trigger)
    {
        GameObject go = Box(Make(name, x, y), width, height);
        go.GetComponent<Collider2D>().isTrigger = trigger;
        return go;
    }

    static GameObject Sprite(string name, float x, float y)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    static GameObject Sound(string name)
    {
        GameObject go = Make(name, 0f, 0f);
        go.AddComponent<AudioSource>();
        return go;
    }

    /// <summary>
    /// Texts have no parent and sit at x 0, so y is a world height.
    /// </summary>
    static void Text(string name, float y, string text)
    {
        Make(name, 0f, y).AddComponent<TextMesh>().text = text;
    }

    /// <summary>Not in the scene: Instantiate copies it.</summary>
    static GameObject Prefab(string name)
    {
        GameObject go = Make(name, 0f, 0f);
        go.AddComponent<Animator>();
        // Made inactive, so the host loop never calls its Awake, Start or Update.
        go.SetActive(false);
        return go;
    }

    static GameObject Button(string name, string action, float x, float y, GameObject parent = null)
    {
        // Buttons are 1 by 1 boxes. The action string is only stored here on the Button component.
        GameObject go = Box(Make(name, x, y, parent), 1f, 1f);
        go.AddComponent<Button>().action = action;
        return go;
    }

    static void UiCamera()
    {
        // Program.ScreenPoint maps objects to screen points by their offset from this camera.
        GameObject ui = Make("CameraUI", 0f, 20f);
        ui.AddComponent<Camera>();
        ui.AddComponent<Toucher>();
    }

    /// <summary>
    /// Both menu scenes start here. Their GameManager object holds a ButtonManager, not the
    /// GameManager component that a level uses.
    /// </summary>
    static void Menu()
    {
        UiCamera();
        Make("GameManager", 0f, 20f).AddComponent<ButtonManager>().Black = Sprite("Black", 0f, 20f);
        Sound("ButtonSFX");
    }

    /// <summary>Above CameraUI's view until it slides in, its buttons in a row 1 below it.</summary>
    static GameObject Panel(string name, params string[] actions)
    {
        GameObject panel = Make(name, 0f, 30f);
        for (int i = 0; i < actions.Length; i++)
        {
            // x = 1.5 i - 0.75 (count - 1) centres the row. With four actions this gives -2.25,
            // -0.75, 0.75 and 2.25.
            Button(actions[i], actions[i], 1.5f * i - 0.75f * (actions.Length - 1), -1f, panel);
        }
        // The panel is deactivated after its buttons are added, so none of them gets Awake or
        // Update until the panel is activated.
        panel.SetActive(false);
        return panel;
    }

    /// <summary>Tagged Player; it falls once the launcher sets its gravity.</summary>
    static GameObject Ball(string name, GameObject parent)
    {
        GameObject ball = Box(Make(name, 0f, 0f, parent), 0.5f, 0.5f);
        ball.tag = "Player";
        // With gravityScale 0, the host adds no fall speed, since fall grows by 9.81 ×
        // gravityScale × deltaTime each frame.
        ball.AddComponent<Rigidbody2D>().gravityScale = 0f;
        BallBehaviour behaviour = ball.AddComponent<BallBehaviour>();
        // Each ball gets its own pair of prefabs, so a level makes four of these as well as Splash
        // and Explosion.
        behaviour.prefabAnimGoal = Prefab("GoalAnim");
        behaviour.prefabAnimFail = Prefab("FailAnim");
        return ball;
    }
}
