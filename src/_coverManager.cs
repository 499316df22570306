/*
 * Plays the splash sequence on a timeline. The black overlay fades out over 0.5 s, and at 0.5 s
 * the splash animation starts with its sound queued 1 s later. The overlay fades back in from 5.5
 * s to about 6.5 s, and MainMenu loads at 6.5 s. The delays in Start and animasiMain must change
 * together, or the scene cuts before or after the fade finishes.
 */
using UnityEngine;
using System.Collections;

public class _coverManager : MonoBehaviour 
{
    public GameObject soundSplash1;
    public Animator splash;
    public GameObject black;
    void Start()
    {

        StartCoroutine(FadeOut(black, 0.5f, 0));

        soundSplash1.SetActive(true);
        // Both Invoke delays count from Start, so animasiMain begins just as the opening fade
        // ends.
        Invoke("animasiMain", 0.5f);
        Invoke("ChangeScene", 6.5f);
    }

    void animasiMain()
    {
        splash.SetBool("animasiMain", true);
        soundSplash1.GetComponent<AudioSource>().PlayDelayed(1);
        // The 5 s delay counts from animasiMain at 0.5 s, so with a 1 s fade the screen is black
        // near 6.5 s, when ChangeScene fires.
        StartCoroutine(FadeIn(black, 1.0f, 5));
    }

    void ChangeScene()
    {
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Waits delay, activates go at alpha 0, and raises alpha by 1/time per second until the root
    /// sprite reaches 1; children take the root's rgb.
    /// </summary>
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
    /// Mirror of FadeIn: alpha goes from 1 down to 0, and go is then deactivated so the overlay
    /// stops covering the splash.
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
}
