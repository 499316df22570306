/*
 * Runs a timed loading screen over the black overlay. The overlay fades from opaque to clear over
 * one second, then fades back in over two seconds starting at five seconds, and at seven seconds
 * the scene named by Level loads. Both fades work the same way: set alpha on the sprite and its
 * child sprites, then step it each frame by deltaTime divided by the duration until it passes the
 * limit.
 */
using UnityEngine;
using System.Collections;

public class LoadingManager : MonoBehaviour {

    public GameObject black;
   [SerializeField]
    public static string Level = "LevelSelect";
    // Use this for initialization
	void Start () {
        StartCoroutine(FadeOut(black, 1f, 0f));
        StartCoroutine(FadeIn(black, 2f, 5f));
        // Seven seconds is the fade-in delay of five plus its two-second duration, so the scene
        // changes once the overlay is fully opaque.
        Invoke("GoToLevel", 7f);
    }
	
	void GoToLevel () {
        Application.LoadLevel (Level);
	}

    private IEnumerator FadeIn(GameObject go, float time, float delay)
    {
        yield return new WaitForSeconds(delay);
        float rate = 1f / time;

        go.SetActive(true);

        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        SpriteRenderer[] chs = go.GetComponentsInChildren<SpriteRenderer>();

        if (sr != null)
        {
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0f);
        }

        if (chs != null)
        {
            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0f);
            }
        }

        float temp = 0f;
        while (sr.color.a < 1f)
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

    private IEnumerator FadeOut(GameObject go, float time, float delay)
    {
        yield return new WaitForSeconds(delay);
        float rate = 1f / time;

        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        SpriteRenderer[] chs = go.GetComponentsInChildren<SpriteRenderer>();

        if (sr != null)
        {
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 1f);
        }

        if (chs != null)
        {
            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, 1f);
            }
        }

        float temp = 1f;

        while (sr.color.a > 0f)
        {
            yield return null;
            temp -= rate * Time.deltaTime;
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);
            foreach (SpriteRenderer ch in chs)
            {
                ch.color = new Color(sr.color.r, sr.color.g, sr.color.b, temp);
            }
        }

        go.SetActive(false);
    }
}
