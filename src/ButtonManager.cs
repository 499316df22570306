/*
 * Serves menu actions. Each LvN method stores its level name in LoadingManager.Level and opens the
 * Loading scene, while LevelSelect and Quit switch scene or leave the app. No method here is
 * called inside the class, and all take no arguments, so they are reached by name, as Button sends
 * its action string with SendMessage; renaming one breaks the sender's string. Start fades the
 * Black overlay away, and FadeIn and FadeOut share the same per-frame alpha stepping.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class ButtonManager : MonoBehaviour
{
    public GameObject Black;

    void Awake()
    {
        // Writes Lv1 as 1 on every Awake, so that key holds 1 whatever was saved before;
        // GameManager writes the same kind of key for each level it starts.
        PlayerPrefs.SetInt("Lv1", 1);
    }

    void Start()
    {
        // Fades the overlay from opaque to clear over 1 s with no delay, then deactivates it so it
        // stops drawing.
        StartCoroutine(FadeOut(Black, 1.0f, 0));
    }

    void Lv1()
    {
        // Level is static, so the chosen name outlives this scene and is still set while the
        // Loading scene runs.
        LoadingManager.Level = "Lv1";
        LoadingScene();
    }
    void Lv2()
    {
        LoadingManager.Level = "Lv2";
        LoadingScene();
    }
    void Lv3()
    {
        LoadingManager.Level = "Lv3";
        LoadingScene();
    }
    void Lv4()
    {
        LoadingManager.Level = "Lv4";
        LoadingScene();
    }
    void Lv5()
    {
        LoadingManager.Level = "Lv5";
        LoadingScene();
    }
    void Lv6()
    {
        LoadingManager.Level = "Lv6";
        LoadingScene();
    }
    void Lv7()
    {
        LoadingManager.Level = "Lv7";
        LoadingScene();
    }
    void Lv8()
    {
        LoadingManager.Level = "Lv8";
        LoadingScene();
    }
    void Lv9()
    {
        LoadingManager.Level = "Lv9";
        LoadingScene();
    }
    void Lv10()
    {
        LoadingManager.Level = "Lv10";
        LoadingScene();
    }
    void Lv11()
    {
        LoadingManager.Level = "Lv11";
        LoadingScene();
    }
    void Lv12()
    {
        LoadingManager.Level = "Lv12";
        LoadingScene();
    }
    void Lv13()
    {
        LoadingManager.Level = "Lv13";
        LoadingScene();
    }
    void Lv14()
    {
        LoadingManager.Level = "Lv14";
        LoadingScene();
    }
    void Lv15()
    {
        LoadingManager.Level = "Lv15";
        LoadingScene();
    }
    void Lv16()
    {
        LoadingManager.Level = "Lv16";
        LoadingScene();
    }
    void Lv17()
    {
        LoadingManager.Level = "Lv17";
        LoadingScene();
    }
    void Lv18()
    {
        LoadingManager.Level = "Lv18";
        LoadingScene();
    }
    void Lv19()
    {
        LoadingManager.Level = "Lv19";
        LoadingScene();
    }
    void Lv20()
    {
        LoadingManager.Level = "Lv20";
        LoadingScene();
    }
    void Lv21()
    {
        LoadingManager.Level = "Lv21";
        LoadingScene();
    }
    void Lv22()
    {
        LoadingManager.Level = "Lv22";
        LoadingScene();
    }
    void Lv23()
    {
        LoadingManager.Level = "Lv23";
        LoadingScene();
    }
    void Lv24()
    {
        LoadingManager.Level = "Lv24";
        LoadingScene();
    }
    void Lv25()
    {
        LoadingManager.Level = "Lv25";
        LoadingScene();
    }
    void Lv26()
    {
        LoadingManager.Level = "Lv26";
        LoadingScene();
    }
    void Lv27()
    {
        LoadingManager.Level = "Lv27";
        LoadingScene();
    }
    void Lv28()
    {
        LoadingManager.Level = "Lv28";
        LoadingScene();
    }
    void Lv29()
    {
        LoadingManager.Level = "Lv29";
        LoadingScene();
    }
    void Lv30()
    {
        LoadingManager.Level = "Lv30";
        LoadingScene();
    }
    void Lv31()
    {
        LoadingManager.Level = "Lv31";
        LoadingScene();
    }
    void Lv32()
    {
        LoadingManager.Level = "Lv32";
        LoadingScene();
    }
    void Lv33()
    {
        LoadingManager.Level = "Lv33";
        LoadingScene();
    }
    void Lv34()
    {
        LoadingManager.Level = "Lv34";
        LoadingScene();
    }
    void Lv35()
    {
        LoadingManager.Level = "Lv35";
        LoadingScene();
    }
    void Lv36()
    {
        LoadingManager.Level = "Lv36";
        LoadingScene();
    }
    void Lv37()
    {
        LoadingManager.Level = "Lv37";
        LoadingScene();
    }
    void Lv38()
    {
        LoadingManager.Level = "Lv38";
        LoadingScene();
    }
    void Lv39()
    {
        LoadingManager.Level = "Lv39";
        LoadingScene();
    }
    void Lv40()
    {
        LoadingManager.Level = "Lv40";
        LoadingScene();
    }
    void Lv41()
    {
        LoadingManager.Level = "Lv41";
        LoadingScene();
    }
    void Lv42()
    {
        LoadingManager.Level = "Lv42";
        LoadingScene();
    }
    void Lv43()
    {
        LoadingManager.Level = "Lv43";
        LoadingScene();
    }
    void Lv44()
    {
        LoadingManager.Level = "Lv44";
        LoadingScene();
    }
    void Lv45()
    {
        LoadingManager.Level = "Lv45";
        LoadingScene();
    }
    void Lv46()
    {
        LoadingManager.Level = "Lv46";
        LoadingScene();
    }
    void Lv47()
    {
        LoadingManager.Level = "Lv47";
        LoadingScene();
    }
    void Lv48()
    {
        LoadingManager.Level = "Lv48";
        LoadingScene();
    }
    void Lv49()
    {
        LoadingManager.Level = "Lv49";
        LoadingScene();
    }
    void Lv50()
    {
        LoadingManager.Level = "Lv50";
        LoadingScene();
    }

    /// <summary>
    /// Every LvN method ends here, so each level start passes through the Loading scene rather than
    /// loading the level directly.
    /// </summary>
    void LoadingScene()
    {
        Application.LoadLevel("Loading");
    }

    void LevelSelect()
    {
        Application.LoadLevel("LevelSelect");
    }
    /// <summary>
    /// Quit signs out of the active Social platform first; the cast needs Play Games to be that
    /// platform, or it throws before the app leaves.
    /// </summary>
    void Quit()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
        // Through the Android bridge, calls moveTaskToBack(true) on the current Unity activity to
        // send the app to the background before Application.Quit.
        AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call<bool>("moveTaskToBack", true);

        Application.Quit();
        
    }

    /// <summary>
    /// Waits delay seconds, activates go, sets alpha to 0, then each frame adds rate times
    /// deltaTime. With time 1.0 the rate is 1 per second, so the fade takes about 60 frames at 60
    /// fps.
    /// </summary>
    IEnumerator FadeIn(GameObject go, float time, float delay)
    {
        yield return new WaitForSeconds(delay);

        //calculate the increment/decrement per second
        float rate = 1.0f / time;



        ////first turn on the gameobject and hide the sprite
        go.SetActive(true);

        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        // GetComponentsInChildren also returns go's own renderer, and each child takes the root's
        // rgb with the shared alpha rather than its own colour.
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
        // The loop tests the root sprite's alpha, so go must carry a SpriteRenderer of its own.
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
    /// Mirror of FadeIn: alpha starts at 1 and drops by rate times deltaTime each frame until the
    /// root's alpha is 0 or below.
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
        // With time 1.0 and deltaTime 0.02, alpha falls 0.02 per frame, so about 50 frames pass
        // before the loop ends.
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
}
