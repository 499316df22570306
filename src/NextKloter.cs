/*
 * A touch button that swaps which of two level groups is on screen. A touch-down message from
 * Toucher enlarges the button and plays the click sound. A touch-up restores its size and tweens
 * one group off to x = 8 while the other bounces in to x = -0.26; a touch-exit only restores the
 * size. Slide records which group is showing.
 */
using UnityEngine;

public class NextKloter : MonoBehaviour {
    /// <summary>
    /// scaling pairs each enlarge with exactly one shrink, so the scale is multiplied and divided
    /// once per press.
    /// </summary>
    public bool scaling;
    public float scaleOnClick = 1.1f;
    public int actionParam = -1;
	public GameObject LevelKloter1;
	public GameObject LevelKloter2;
    public GameObject klikAudio;
   public bool Slide;
    void Start()
    {
        klikAudio = GameObject.Find("ButtonSFX");
    }
    void OnTouchDown()
    {
        if (scaling)
        {
            return;
        }
        transform.localScale *= scaleOnClick;
        scaling = true;
        klikAudio.GetComponent<AudioSource>().Play();
    }

    void OnTouchUp()
    {
        if (!scaling)
        {
            return;

        }
        transform.localScale /= scaleOnClick;
        scaling = false;
		// When Slide is false the first group is showing, so it leaves, the second arrives, and
		// Slide flips.
		if(!Slide){
			Holoville.HOTween.HOTween.To(LevelKloter1.transform, 1f, new Holoville.HOTween.TweenParms().Prop("position",new Vector3(8.0f,LevelKloter1.transform.position.y,LevelKloter1.transform.position.z)).Delay(0f));
			Holoville.HOTween.HOTween.To(LevelKloter2.transform, 1f, new Holoville.HOTween.TweenParms().Prop("position",new Vector3(-0.26f,LevelKloter1.transform.position.y,LevelKloter2.transform.position.z)).Ease(Holoville.HOTween.EaseType.EaseOutBounce).Delay(0f));
			Slide = true;
		}
		else{
			Holoville.HOTween.HOTween.To(LevelKloter2.transform, 1f, new Holoville.HOTween.TweenParms().Prop("position",new Vector3(8.0f,LevelKloter1.transform.position.y,LevelKloter2.transform.position.z)).Delay(0f));
			Holoville.HOTween.HOTween.To(LevelKloter1.transform, 1f, new Holoville.HOTween.TweenParms().Prop("position",new Vector3(-0.26f,LevelKloter1.transform.position.y,LevelKloter1.transform.position.z)).Ease(Holoville.HOTween.EaseType.EaseOutBounce).Delay(0f));
			Slide = false;
		}
    }

    void OnTouchExit()
    {
        if (!scaling)
        {
            return;
        }
        transform.localScale /= scaleOnClick;
        scaling = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            klikAudio.GetComponent<AudioSource>().Play();
        }
        // Escape plays the click when pressed and returns to MainMenu when released.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }
}
