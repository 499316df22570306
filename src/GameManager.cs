/*
 * Runs one level. It counts time toward a 35 s limit, decides win or fail, slides in the matching
 * panel, reports score and achievements through Social, and shows an interstitial ad after enough
 * fails. BallBehaviour drives it through Health, waktu, Control, RandLocation, SlideTextInfo and
 * the static instance, which Awake sets so that the ball's delayed Win and Fail calls reach it.
 * Win and Fail lock each other out through boolFail and isOver, and stop limits the time-up branch
 * to one pass.
 */
using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake to the GameManager that woke last, which with one per scene is the current
    /// level's.
    /// </summary>
    public static GameManager instance;
    InterstitialAd inter;

    public string thisLevel;
    public string nextLevel;

    public GameObject FailUI, WinUI;
    public GameObject[] ball;

    /// <summary>
    /// The ball wins on the Element hit that arrives when Health already equals HealthMax, so with
    /// these defaults a level needs two goals.
    /// </summary>
    public int HealthMax = 2;
    public int Health = 1;
    public bool isOver;

    /// <summary>
    /// Seconds since the level started or since the last goal, which resets it to 0.
    /// </summary>
    public float waktu;
    bool stop;

    public string UnlockedLevel;

    GameObject timeupObj, blackObj, boingLow;
    bool boolFail;
    Controllers control;
    RandomLocation randLocation;

    /// <summary>
    /// Balls still to play: HealthMax at Awake, lowered once per goal by SlideTextInfo.
    /// </summary>
    int ballLeft;
    public GameObject TextInfo;
    public TextMesh TextInfoText;

    public int ThisLevel;

    public Controllers Control
    {
        get { return control; }
        set { control = value; }
    }
    public RandomLocation RandLocation
    {
        get { return randLocation; }
        set { randLocation = value; }   
    }
    void Awake()
    {
        instance = this;
        // These lookups run in Awake so Control and RandLocation are set before any Start method
        // in the scene runs.
        control = GameObject.Find("Moving").GetComponent<Controllers>();
        randLocation = GetComponent<RandomLocation>();
        timeupObj = GameObject.Find("TimeUp");
        blackObj = GameObject.Find("Black");
        TextInfo = GameObject.Find("TextInfo");
        boingLow = GameObject.Find("BoingLow");
        TextInfoText = TextInfo.GetComponent<TextMesh>();
        ballLeft = HealthMax;

    }
    void Start()
    {
        CreateBigAd();
        timeupObj.SetActive(false);
        StartCoroutine(FadeOut(blackObj, 1.0f, 0));
        // Shares the Controllers array reference, so ball and control.ball name the same objects.
        ball = control.ball;
        UnlockedLevel = thisLevel;
        // Marks this level's key as 1, the same kind of PlayerPrefs flag ButtonManager writes for
        // Lv1.
        PlayerPrefs.SetInt(UnlockedLevel, 1);
        // ThisLevel is already an int, so the floor leaves it unchanged; the level number is
        // reported as the score and the callback ignores the result.
        Social.ReportScore(Mathf.FloorToInt(ThisLevel), "YOUR_LEADERBOARD_ID", (bool success) => { });
        CheckAchievement();
    }
    void Update()
    {
        waktu += 1 * Time.deltaTime;
        // Acts as a one-shot if, because stop becomes true inside. After a win only the sweep
        // stops; otherwise the time-up sign shows, the ball hides and Fail follows 1 s later.
        while (waktu >= 35 && !stop)
        {
            if (!isOver)
            {
                timeupObj.SetActive(true);
                Invoke("Fail", 1);
                boingLow.GetComponent<AudioSource>().Play();
                ball[control.ballKe].SetActive(false);
            }
            stop = true;
            control.Moving = false;
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            LevelSelect();
        }
    }
    public void Win()
    {
        // boolFail is set only by Fail, so a win arriving after the fail panel has shown is
        // ignored.
        if(!boolFail)
        {
             WinUI.SetActive(true);
             SlideWinUI();
             FailUI.SetActive(false);
             isOver = true;
             stop = true;
             control.Moving = false;
        }
    }
    public void Fail()
    {
        // isOver is set only by Win, so a fail arriving after a win, such as the delayed time-up
        // call, does nothing.
        if (!isOver)
        {
            ShowIklan();
            timeupObj.SetActive(false);
            FailUI.SetActive(true);
            SlideFailUI();
            stop = true;
            control.Moving = false;
            boolFail = true;
        }
    }

    void ShowIklan()
    {
        // The counter is static and outlasts scene loads, so the ad is first tried on the sixth
        // fail. It resets only when an ad actually shows, so an unloaded ad is tried again on the
        // next fail.
        Global.IklanBesar++;

        if(Global.IklanBesar > 5)
        {
            ShowBigAd();
        }
    }

    void NextLevel()
    {
        // Scene names come from per-level fields, so each level's inspector sets where Next and
        // Restart lead.
        Application.LoadLevel(nextLevel);
    }
    void Restart()
    {
        Application.LoadLevel(thisLevel);
    }

    void LevelSelect()
    {
        Application.LoadLevel("LevelSelect");
    }

    void MainMenu()
    {
        Application.LoadLevel("MainMenu");
    }

    public void CreateBigAd()
    {
        // Each scene builds and requests its own interstitial at Start, so it may still be loading
        // at the first fail; ShowBigAd checks for that.
        this.inter = new InterstitialAd("YOUR_AD_UNIT_ID");

        AdRequest request = new AdRequest.Builder().Build();

        this.inter.LoadAd(request);
    }

    void OnDestroy()
    {
        // Releases this level's interstitial when the scene unloads, before the next one makes its own.
        this.inter.Destroy();
    }

    IEnumerator FadeIn(GameObject go, float time, float delay)
    {
        yield return new WaitForSeconds(delay);

        //calculate the increment/decrement per second
        float rate = 1.0f / time;



        ////first turn on the gameobject and hide the sprite
        go.SetActive(true);

        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        SpriteRenderer[] chs = go.GetComponentsInChildren<SpriteRenderer>();

        if (sr != null)
        {
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0);
        }

        if (chs != null)
        {
            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0);
            }
        }

        //slowly fade in the sprite
        float temp = 0;
        while (sr.color.a < 1)
        {
            yield return null;
            temp += rate * Time.deltaTime;

            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);

            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);
            }


        }
    }

    /// <summary>
    /// Start uses this to clear the Black overlay in 1 s; go ends inactive.
    /// </summary>
    IEnumerator FadeOut(GameObject go, float time, float delay)
    {
        yield return new WaitForSeconds(delay);

        //calculate the increment/decrement per second
        float rate = 1.0f / time;



        ////first show the sprite fully
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        SpriteRenderer[] chs = go.GetComponentsInChildren<SpriteRenderer>();

        if (sr != null)
        {
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 1);
        }

        if (chs != null)
        {
            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, 1);
            }
        }

        //slowly fade out the sprite
        float temp = 1;
        while (sr.color.a > 0)
        {
            yield return null;
            temp -= rate * Time.deltaTime;

            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);

            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);
            }


        }

        //make the sprite invisible
        go.SetActive(false);
    }

    void SlideWinUI()
    {
        // Slides the panel to y 19.62 over 1 s, keeping the x and z it had when the tween began;
        // the fail panel makes the same move in 0.5 s.
        Holoville.HOTween.HOTween.To(WinUI.transform, 1.0f, new Holoville.HOTween.TweenParms()
                    .Prop("position", new Vector3(WinUI.transform.position.x, 19.62f, WinUI.transform.position.z))
                    .Ease(Holoville.HOTween.EaseType.EaseOutCirc)
                    .Delay(0f));
        // Progress of 100 marks the achievement as complete.
        Social.ReportProgress("YOUR_ACHIEVEMENT_WIN_ID", 100.0, (bool success) => { });
    }
    void SlideFailUI()
    {
        Holoville.HOTween.HOTween.To(FailUI.transform, 0.5f, new Holoville.HOTween.TweenParms()
                    .Prop("position", new Vector3(FailUI.transform.position.x, 19.62f, FailUI.transform.position.z))
                    .Ease(Holoville.HOTween.EaseType.EaseOutCirc)
                    .Delay(0f));
        Social.ReportProgress("YOUR_ACHIEVEMENT_FAIL_ID", 100.0, (bool success) => { });
    }
    public void SlideTextInfo()
    {
        // Runs once per goal. With HealthMax 2, the first goal leaves 1 and shows "1 Ball Left";
        // every other count uses the plural.
        ballLeft--;

        if (ballLeft == 1)
        {
            TextInfoText.text = ballLeft.ToString() + " Ball Left";
        }
        else
        {
            TextInfoText.text = ballLeft.ToString() + " Balls Left";
        }

        // Two tweens share the position: the first moves the text to y 20 over 2 s, and the second
        // starts after 2 s and takes it to y 30, so the message shows for about two seconds before
        // leaving.
        Holoville.HOTween.HOTween.To(TextInfo.transform, 2f, new Holoville.HOTween.TweenParms()
                    .Prop("position", new Vector3(TextInfo.transform.position.x, 20f, TextInfo.transform.position.z))
                    .Ease(Holoville.HOTween.EaseType.EaseOutBounce)
                    .Delay(0f));
        Holoville.HOTween.HOTween.To(TextInfo.transform, 2f, new Holoville.HOTween.TweenParms()
                    .Prop("position", new Vector3(TextInfo.transform.position.x, 30f, TextInfo.transform.position.z))
                    .Ease(Holoville.HOTween.EaseType.EaseInBounce)
                    .Delay(2f));
    }

    public void ShowBigAd()
    {
        if(inter.IsLoaded())
        {
            inter.Show();
            Global.IklanBesar = 0;
        }
    }

    /// <summary>
    /// Only exact level numbers report, and this runs from Start, so a listed level's achievement
    /// is sent when the level begins, not when it is won.
    /// </summary>
    void CheckAchievement()
    {
        if (ThisLevel == 5)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_5_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 10)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_10_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 20)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_20_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 30)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_30_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 40)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_40_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 45)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_45_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 49)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_49_ID", 100.0, (bool success) => { });
        }
        if (ThisLevel == 50)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_LEVEL_50_ID", 100.0, (bool success) => { });
        }
    }
}
