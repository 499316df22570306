/*
 * Each test drives scenes through Host: Load builds a scene with Scenes.Build and runs its first
 * frame, Host.Run and Host.Frame advance the game, and Program.Tap, Host.Touch, Host.Press and
 * Host.Tilt feed input. Assertions read back object positions, component state and the console
 * text collected in printed. xUnit makes a new GameTests for every test, so the constructor's
 * reset, builder and console capture come before each one. Turning off parallel runs keeps two
 * tests from using the static engine state at the same moment. Sounds, ads and Play Games calls
 * are checked through the lines they print, counted by Printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as example/ does: its scene builder loads a scene, input goes in through the engine
/// stand-in, frames run, and each test checks what a player would see. The engine's state is static, so
/// every test starts from a reset.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Holds everything written to Console once the constructor redirects it; Printed searches it,
    /// and Drop clears it so counts start at the drop.
    /// </summary>
    readonly StringWriter printed = new StringWriter();

    public GameTests()
    {
        Host.Reset();
        // Host.Load asks this builder for each scene, so every scene in these tests comes from
        // Scenes.Build.
        Host.Builder = Scenes.Build;
        // IklanBesar is static and outlives a test, so it is zeroed here; the interstitial test
        // relies on its exact count.
        Global.IklanBesar = 0;
        Console.SetOut(printed);
    }

    static void Load(string scene)
    {
        // Running one frame right after loading means each object's first-frame work is done
        // before a test looks; tests that must change a field first call Host.Load themselves.
        Host.Load(scene);
        Host.Frame();
    }

    static GameObject Find(string name) { return GameObject.Find(name); }

    static Vector3 At(string name) { return Find(name).transform.position; }

    /// <summary>
    /// Split gives one more piece than there are matches, so text found twice splits into three and
    /// yields 2. Matching is by substring, so Printed("interstitial") counts every interstitial
    /// line whatever its ad unit.
    /// </summary>
    int Printed(string text) { return printed.ToString().Split(text).Length - 1; }

    /// <summary>
    /// Through activeInHierarchy, Open counts as shown only if it and each parent are active and
    /// not destroyed.
    /// </summary>
    static bool Open(string level) { return Find(level).GetComponent<LevelManager>().Open.activeInHierarchy; }

    /// <summary>Releases the ball and, counting what is printed from here, puts it on the named obstacle and runs the frame of the contact.</summary>
    GameObject Drop(string obstacle)
    {
        // Clearing first makes each Printed count after a drop cover that drop alone, though one
        // test drops many times.
        printed.GetStringBuilder().Clear();
        // A fresh Lv1 for each drop brings back any obstacle an earlier drop destroyed or set off.
        Load("Lv1");
        Program.Tap(null);
        GameObject ball = Find("Ball 0");
        // Moving the ball straight onto the obstacle lets the next frame register the contact
        // without waiting for a fall.
        ball.transform.position = At(obstacle);
        Host.Frame();
        return ball;
    }

    [Fact]
    public void SplashFadesPlaysAndLoadsTheMainMenu()
    {
        Load("Cover");
        // Trace: at 0.3 s the Black overlay is mid-fade; by 0.6 s it is gone and the splash
        // animation and sound have started; at 5.7 s Black is back for the fade-out; at 6.4 s the
        // scene is still Cover and by 6.6 s it is MainMenu.
        Host.Run(0.3f);
        Assert.InRange(Find("Black").GetComponent<SpriteRenderer>().color.a, 0.1f, 0.9f);
        Host.Run(0.3f);
        Assert.Null(Find("Black"));
        Assert.True(Find("Splash").GetComponent<Animator>().GetBool("animasiMain"));
        Assert.Equal(1, Printed("sound SplashSound"));
        Host.Run(5.1f);
        Assert.NotNull(Find("Black"));
        Host.Run(0.7f);
        Assert.Equal("Cover", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ButtonGrowsAndClicksOnPressAndSendsItsActionOnRelease()
    {
        Load("MainMenu");
        Vector2 play = Program.ScreenPoint("Play").Value;
        // Touching instead of tapping lets the test look between Began and Ended: the button
        // scales to 1.1 and clicks on the press, while its action waits for release.
        Host.Touch(play, TouchPhase.Began);
        Assert.Equal(1.1f, Find("Play").transform.localScale.x, 3);
        Assert.Equal(1, Printed("sound ButtonSFX"));
        Host.Touch(play, TouchPhase.Ended);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuFadesInAndQuitSignsOutAndQuits()
    {
        Load("MainMenu");
        // After 1.1 s the fade-in overlay is gone; Quit then prints the sign-out, moveTaskToBack
        // and quit lines and sets Host.Quitting.
        Host.Run(1.1f);
        Assert.Null(Find("Black"));
        Program.Tap("Quit");
        Assert.Equal(1, Printed("play games: signed out"));
        Assert.Equal(1, Printed("android moveTaskToBack(True)"));
        Assert.Equal(1, Printed("quit"));
        Assert.True(Host.Quitting);
    }

    [Fact]
    public void LevelSelectShowsProgressSlidesPanelsAndOpensALevel()
    {
        // Setting the Lv2 key to 1 before loading is what opens Lv2; Lv1 opens with no key, and
        // Lv3, with none, shows its lock.
        PlayerPrefs.SetInt("Lv2", 1);
        Load("LevelSelect");
        Assert.True(Open("Lv1") && Open("Lv2"));
        Assert.False(Open("Lv3"));
        Assert.True(Find("Lv3").GetComponent<LevelManager>().Locked.activeInHierarchy);
        // The first arrow tap slides panel 1 out to x 8 and panel 2 in to -0.26 within a second;
        // the second tap slides panel 1 back to -0.26.
        Program.Tap("Arrow");
        Host.Run(1f);
        Assert.Equal(8f, At("LevelKloter1").x, 2);
        Assert.Equal(-0.26f, At("LevelKloter2").x, 2);
        Program.Tap("Arrow");
        Host.Run(1f);
        Assert.Equal(-0.26f, At("LevelKloter1").x, 2);
        // Tapping an open level goes to Loading and leaves the choice in LoadingManager.Level for
        // that scene.
        Program.Tap("Lv2");
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.Equal("Lv2", LoadingManager.Level);

        Load("LevelSelect");
        // Escape is pressed and released in separate calls; on LevelSelect the back key returns to
        // MainMenu.
        Host.Press(KeyCode.Escape, true);
        Host.Press(KeyCode.Escape, false);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingSpinsFadesAndLoadsTheChosenLevelAtSevenSeconds()
    {
        // Level is set before the scene loads, since Loading is what moves on to it. Trace: at 0.5
        // s the spinner has passed 100 degrees, at 1.1 s Black is gone, at 5.6 s Black is back, at
        // 6.9 s the scene is still Loading and at 7.1 s it is Lv3.
        LoadingManager.Level = "Lv3";
        Load("Loading");
        Host.Run(0.5f);
        Assert.True(Find("Spinner").transform.eulerAngles.z > 100f);
        Host.Run(0.6f);
        Assert.Null(Find("Black"));
        Host.Run(4.5f);
        Assert.NotNull(Find("Black"));
        Host.Run(1.3f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("Lv3", Application.loadedLevelName);
    }

    [Fact]
    public void TwoElementHitsWinTheLevel()
    {
        Load("Lv1");
        Host.Run(0.1f);
        // Loading Lv1 shows its name on screen and stores 1 under its PlayerPrefs key.
        Assert.Equal("Lv1", Find("textLevel").GetComponent<TextMesh>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("Lv1"));
        GameObject[] elements = Host.Active().Where(g => g.tag == "Element").ToArray();
        foreach (string position in new[] { "Pos1", "Pos2", "Pos3" })
        {
            // Each of the three Pos markers holds exactly one Element; only x and y are compared,
            // so z may differ.
            Assert.Single(elements, e => e.transform.position.x == At(position).x && e.transform.position.y == At(position).y);
        }
        Program.Tap(null);
        Host.Run(2.5f);
        // 2.5 s after the first release the info reads 1 Ball Left, Ball 0 is gone and Ball 1
        // waits at the launcher's height.
        Assert.Equal("1 Ball Left", Find("TextInfo").GetComponent<TextMesh>().text);
        Assert.Null(Find("Ball 0"));
        Assert.Equal(At("Moving").y, At("Ball 1").y);
        Program.Tap(null);
        Host.Run(3f);
        // Three seconds after the second release WinUI has slid to y 19.62.
        Assert.Equal(19.62f, At("WinUI").y, 2);
    }

    [Fact]
    public void AnObstacleOrTimeUpFailsTheLevel()
    {
        Load("Lv1");
        Host.Run(2.5f);
        // A ball released after 2.5 s hits an obstacle that prints ListrikFx, and FailUI then
        // slides to 19.62.
        Program.Tap(null);
        Host.Run(2f);
        Assert.Equal(1, Printed("sound ListrikFx"));
        Assert.Equal(19.62f, At("FailUI").y, 2);

        Load("Lv1");
        // At 35 s TimeUp shows and FailUI does not exist yet; 1.6 s later TimeUp is gone and
        // FailUI is in place.
        Host.Run(35f);
        Assert.NotNull(Find("TimeUp"));
        Assert.Null(Find("FailUI"));
        Host.Run(1.6f);
        Assert.Null(Find("TimeUp"));
        Assert.Equal(19.62f, At("FailUI").y, 2);
    }

    [Fact]
    public void WinAndFailButtonsLoadTheirScenesAndTheBackKeyLeaves()
    {
        // Each outcome button gets a fresh Lv1, failed directly and given 1 s for its panel to
        // come in.
        foreach ((string button, string scene) in new[] { ("Restart", "Lv1"), ("LevelSelect", "LevelSelect"), ("MainMenu", "MainMenu") })
        {
            Load("Lv1");
            GameManager.instance.Fail();
            Host.Run(1f);
            Program.Tap(button);
            Assert.Equal(scene, Application.loadedLevelName);
        }
        Load("Lv1");
        GameManager.instance.Win();
        Host.Run(1.1f);
        Program.Tap("NextLevel");
        Assert.Equal("Lv2", Application.loadedLevelName);

        // One frame lets Lv2 start before Escape; inside a level the back key goes to LevelSelect
        // rather than quitting.
        Host.Frame();
        Host.Press(KeyCode.Escape, true);
        Host.Press(KeyCode.Escape, false);
        Assert.False(Host.Quitting);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void EachObstacleDoesWhatItsScriptSays()
    {
        Load("Lv1");
        float x = At("MovingObstacle").x;
        // In one second MovingObstacle moves 0.5 right and the Bomb turns about 90 degrees; set at
        // x 4.99, the obstacle wraps below -4.9 within 0.1 s.
        Host.Run(1f);
        Assert.Equal(x + 0.5f, At("MovingObstacle").x, 2);
        Assert.InRange(Find("Bomb").transform.eulerAngles.z, 89f, 93f);
        Find("MovingObstacle").transform.position = new Vector3(4.99f, -5f, 0f);
        Host.Run(0.1f);
        Assert.True(At("MovingObstacle").x < -4.9f);

        Drop("OpenObstacle");
        Assert.True(Find("OpenObstacle").GetComponent<Animator>().GetBool("Saklar"));
        // Both doors are below -2.9 a second after the switch.
        Host.Run(1f);
        Assert.True(At("Door1").y < -2.9f && At("Door2").y < -2.9f);

        Drop("StatisObstacle");
        // StatisObstacle slows Time.timeScale to 0.3, and after Host.Run(3.4f) it is back at 1.
        Assert.Equal(0.3f, Time.timeScale);
        Host.Run(3.4f);
        Assert.Equal(1f, Time.timeScale);

        GameObject ball = Drop("TeleportObstacle");
        // The teleport moves the ball to x 0 in the contact frame itself.
        Assert.Equal(0f, ball.transform.position.x);
        Assert.True(Find("TeleportObstacle").GetComponent<Animator>().GetBool("Teleport"));

        Rigidbody2D lifted = Drop("WindObstacle").GetComponent<Rigidbody2D>();
        // The wind needs one frame after the contact before gravityScale reads -2.
        Host.Frame();
        Assert.Equal(-2f, lifted.gravityScale);
        Assert.Equal(1, Printed("sound KipasSFX"));

        Drop("Bomb");
        Assert.Null(Find("Bomb"));
        Assert.NotNull(Find("Explosion(Clone)"));
        // The Bomb is replaced by an Explosion clone, and this one drop accounts for both BombSfx
        // lines.
        Assert.Equal(2, Printed("sound BombSfx"));

        Drop("Water");
        Assert.NotNull(Find("Water"));
        Assert.NotNull(Find("Splash(Clone)"));
        Assert.Equal(1, Printed("sound WaterSfx"));
        // The water stays and its Splash clone is removed within 1.1 s.
        Host.Run(1.1f);
        Assert.Null(Find("Splash(Clone)"));

        Drop("Electric");
        Assert.Equal(1, Printed("sound ListrikFx"));

        Drop("Bouncer");
        Animator bounce = Find("Bouncer").GetComponent<Animator>();
        Assert.True(bounce.GetBool("isPlay"));
        // Bouncer's isPlay is reset within 0.5 s of the contact.
        Host.Run(0.5f);
        Assert.False(bounce.GetBool("isPlay"));

        Rigidbody2D body = Drop("Pantul").GetComponent<Rigidbody2D>();
        Assert.Equal(-5f, body.gravityScale);
        // Pantul sets gravity to -5 on contact and back to 0.75 within 0.2 s.
        Host.Run(0.2f);
        Assert.Equal(0.75f, body.gravityScale);
    }

    [Fact]
    public void CameraEasesAfterTheBallWithinItsBounds()
    {
        Load("Lv1");
        Program.Tap(null);
        Host.Run(1.5f);
        Vector3 camera = At("Main Camera");
        // 1.5 s after release the camera has followed the ball down but trails it; 4 s later it
        // rests at y -6 with x held at 0.
        Assert.True(camera.y < 0f && camera.y > At("Ball 0").y);
        Host.Run(4f);
        Assert.Equal(-6f, At("Main Camera").y, 1);
        Assert.Equal(0f, At("Main Camera").x);
    }

    [Fact]
    public void BannerShowsAndStaysAcrossScenesInterstitialShowsOncePerLoad()
    {
        // The banner shows during Cover and AdManager survives the load into MainMenu; the second
        // ShowBigAd prints nothing more.
        Load("Cover");
        Host.Run(0.2f);
        Assert.Equal(1, Printed("banner YOUR_BANNER_AD_UNIT_ID shown"));
        Load("MainMenu");
        Assert.NotNull(Find("AdManager"));
        AdManager.instance.HideAd();
        AdManager.instance.DestroyAd();
        Assert.Equal(1, Printed("banner YOUR_BANNER_AD_UNIT_ID hidden"));
        Assert.Equal(1, Printed("banner YOUR_BANNER_AD_UNIT_ID destroyed"));
        AdManager.instance.ShowBigAd();
        AdManager.instance.ShowBigAd();
        Assert.Equal(1, Printed("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown"));
    }

    [Fact]
    public void PlayGamesSignsInReportsAndShowsTheBoards()
    {
        // Activation and sign-out happen before the menu loads, so its sign-in runs on Play Games;
        // after it image1 shows and image2 does not.
        GooglePlayGames.PlayGamesPlatform.Activate().SignOut();
        Load("MainMenu");
        Host.Run(0.2f);
        Assert.NotNull(Find("image1"));
        Assert.Equal(1, Printed("play games: achievement ACHIEVEMENT_GAME_START_ID 100"));
        Assert.Null(Find("image2"));
        Load("Lv5");
        GameManager.instance.Fail();
        // Failing Lv5 reports score 5 plus the level-5 and fail achievements.
        Assert.Equal(1, Printed("play games: score 5 on YOUR_LEADERBOARD_ID"));
        Assert.Equal(1, Printed("play games: achievement YOUR_ACHIEVEMENT_LEVEL_5_ID 100"));
        Assert.Equal(1, Printed("play games: achievement YOUR_ACHIEVEMENT_FAIL_ID 100"));
        Load("Lv10");
        GameManager.instance.Win();
        Assert.Equal(1, Printed("play games: achievement YOUR_ACHIEVEMENT_WIN_ID 100"));
        Load("MainMenu");
        Host.Run(0.2f);
        Program.Tap("Achievement");
        Program.Tap("Leaderboard");
        // Opening the boards prints one achievements line and one leaderboard line, and each must
        // carry what this test reported earlier: the level-10 achievement and score 10.
        Assert.Contains("YOUR_ACHIEVEMENT_LEVEL_10_ID 100", printed.ToString().Split('\n').Single(l => l.StartsWith("play games: achievements")));
        Assert.Contains("YOUR_LEADERBOARD_ID 10", printed.ToString().Split('\n').Single(l => l.StartsWith("play games: leaderboard")));
    }

    [Fact]
    public void RandomLocationDealsAsEachModelSays()
    {
        Load("Lv1");
        Host.Run(0.1f);
        RandomLocation deal = Find("GameManager").GetComponent<RandomLocation>();
        Assert.Equal(3, deal.Element.Count);
        // With the scene's own model Element holds three after 0.1 s, and SetPos empties it.
        deal.SetPos();
        Assert.Empty(deal.Element);

        // Host.Load without a frame lets ModelLevel change before the scripts' first frame reads
        // it.
        Host.Load("Lv1");
        deal = Find("GameManager").GetComponent<RandomLocation>();
        deal.ModelLevel = SetModelLevel.RandomTwice;
        Host.Run(0.1f);
        Assert.Equal(3, deal.Element.Count);
        Assert.Equal(3, deal.ElementCopy.Count);
        // RandomTwice keeps a second set of three parked at y -10; at Health 2 SetPos moves all
        // six into Element and empties ElementCopy.
        Assert.All(deal.ElementCopy, e => Assert.Equal(-10f, e.transform.position.y));
        GameManager.instance.Health = 2;
        deal.SetPos();
        Assert.Equal(6, deal.Element.Count);
        Assert.Empty(deal.ElementCopy);

        Host.Load("Lv1");
        deal = Find("GameManager").GetComponent<RandomLocation>();
        deal.ModelLevel = SetModelLevel.NoRandom;
        deal.FirstRoll = 1;
        deal.SecondRoll = 2;
        Host.Run(0.1f);
        // NoRandom with rolls 1 and 2: Element1 starts at x 6, and at Health 2 Element2 goes to
        // Pos3 and Element3 to Pos2.
        Assert.Equal(6f, At("Element1").x);
        GameManager.instance.Health = 2;
        deal.SetPos();
        Assert.Equal(At("Pos3").x, At("Element2").x);
        Assert.Equal(At("Pos2").x, At("Element3").x);
    }

    [Fact]
    public void TheFirstOutcomeBlocksTheOtherAndTimeUpFiresOnceNotAfterAWin()
    {
        Load("Lv1");
        GameManager.instance.Win();
        GameManager.instance.Fail();
        // Win then Fail shows only WinUI, and the time-up seen at 35 s elsewhere never comes in 36
        // s after the win.
        Host.Run(36f);
        Assert.NotNull(Find("WinUI"));
        Assert.Null(Find("FailUI"));
        Assert.Null(Find("TimeUp"));

        Load("Lv1");
        GameManager.instance.Fail();
        GameManager.instance.Win();
        Assert.NotNull(Find("FailUI"));
        Assert.Null(Find("WinUI"));

        Load("Lv1");
        Host.Run(72f);
        // Across 72 s, two time-up lengths, BoingLow prints once.
        Assert.Equal(1, Printed("sound BoingLow"));
    }

    [Fact]
    public void BallCountIsSingularForExactlyOneBall()
    {
        Load("Lv1");
        TextMesh info = Find("TextInfo").GetComponent<TextMesh>();
        // Each SlideTextInfo counts one ball down from the start: 1 takes the singular, 0 the
        // plural.
        GameManager.instance.SlideTextInfo();
        Assert.Equal("1 Ball Left", info.text);
        GameManager.instance.SlideTextInfo();
        Assert.Equal("0 Balls Left", info.text);
    }

    [Fact]
    public void InterstitialComesFromTheSixthFailWhenLoadedAndOnlyThenRestartsTheCount()
    {
        Load("Lv1");
        Global.IklanBesar = 4;
        // Trace: from 4 a fail makes 5 with no ad; the next fail, the sixth, shows the ad and
        // resets to 0. Set to 5 again, a fail only reaches 6, no second ad appears, and the count
        // is not reset.
        GameManager.instance.Fail();
        Assert.Equal(5, Global.IklanBesar);
        Assert.Equal(0, Printed("interstitial"));
        GameManager.instance.Fail();
        Assert.Equal(0, Global.IklanBesar);
        Assert.Equal(1, Printed("interstitial YOUR_AD_UNIT_ID shown"));
        Global.IklanBesar = 5;
        GameManager.instance.Fail();
        Assert.Equal(6, Global.IklanBesar);
        Assert.Equal(1, Printed("interstitial"));
    }

    [Fact]
    public void ButtonIgnoresASecondPressAndAReleaseOffItAndLockedLevelsCannotBeTapped()
    {
        Load("MainMenu");
        Vector2 play = Program.ScreenPoint("Play").Value;
        Host.Touch(play, TouchPhase.Began);
        // A second Began leaves the scale at 1.1; a release at (1, 1), off the button, shrinks it
        // back without loading a scene.
        Host.Touch(play, TouchPhase.Began);
        Assert.Equal(1.1f, Find("Play").transform.localScale.x, 3);
        Host.Touch(new Vector2(1f, 1f), TouchPhase.Ended);
        Assert.Equal(1f, Find("Play").transform.localScale.x, 3);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Load("LevelSelect");
        // A locked level still clicks but the scene stays LevelSelect.
        Program.Tap("Lv3");
        Assert.Equal(1, Printed("sound ButtonSFX"));
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void LauncherTurnsAtItsBoundsAndASteeredBallWraps()
    {
        Load("Lv1");
        float left = 0f, right = 0f;
        // Over 150 frames the launcher swings to about 2.63 on each side.
        for (int i = 0; i < 150; i++)
        {
            Host.Frame();
            left = Math.Min(left, At("Moving").x);
            right = Math.Max(right, At("Moving").x);
        }
        Assert.InRange(right, 2.6f, 2.66f);
        Assert.InRange(left, -2.66f, -2.6f);

        Program.Tap(null);
        Transform ball = Find("Ball 0").transform;
        ball.position = new Vector3(2.85f, -11f, 0f);
        // Tilted right, the ball at 2.85 reaches 2.93 in one frame; the next step would pass the
        // edge, so it wraps to -2.9; tilted left from there it wraps back to 2.9.
        Host.Tilt(1f);
        Host.Frame();
        Assert.Equal(2.93f, ball.position.x, 2);
        Host.Frame();
        Assert.Equal(-2.9f, ball.position.x, 2);
        Host.Tilt(-1f);
        Host.Frame();
        Assert.Equal(2.9f, ball.position.x, 2);
    }
}
