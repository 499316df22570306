/*
 * A touch button that opens the platform's achievements screen. A press enlarges it and plays the
 * click; a release restores the size, resets timeScale to 1 and calls Social.ShowAchievementsUI; a
 * cancel only restores the size.
 */
using UnityEngine;

public class _Achievement : MonoBehaviour {
	
	public bool scaling;
	public float scaleOnClick = 1.1f;
	public GameObject klikAudio;
	
	// Use this for initialization
	void Start () {
		//audio klik
		klikAudio = GameObject.Find("ButtonSFX");
	}
	
	void OnTouchDown(){
		if(scaling){
			return;
		}
		transform.localScale *= scaleOnClick;
		scaling = true;
		klikAudio.GetComponent<AudioSource>().Play();
	}
	
	void OnTouchUp(){
		if(!scaling){
			return;
			
		}
	
		transform.localScale /= scaleOnClick;
		Time.timeScale = 1f;
		Social.ShowAchievementsUI();
		scaling = false;
	
	}
	
	void OnTouchExit(){
		if(!scaling){
			return;
		}
		transform.localScale /=scaleOnClick;
		scaling = false;
	}
}
