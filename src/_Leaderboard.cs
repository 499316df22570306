/*
 * Activates Google Play Games as the Social platform, keeps the screen awake and signs the user
 * in. It also acts as a touch button that opens the leaderboard screen, using the same press,
 * release and cancel scaling as the other buttons.
 */
using GooglePlayGames;
using UnityEngine;

public class _Leaderboard : MonoBehaviour {
	
	public bool scaling;
	public float scaleOnClick = 1.1f;
	public GameObject klikAudio;
	public GameObject image1;
	public GameObject image2;


    void Awake()
    {
        // Activation runs in Awake so that Social calls from Start onward go to Play Games.
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();
    }
	// Use this for initialization
	void Start () {
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		// Sign-in is delayed 0.1 s; image1 shows and the game start is reported on success, image2 shows on
		// failure.
		Invoke("Autentifikasi",0.1f);
		//audio klik
		klikAudio = GameObject.Find("ButtonSFX");
	}
	
	void Autentifikasi(){
		Social.localUser.Authenticate ((bool success) =>
		                               {
			if(success){
                image1.SetActive(true);
				//report count
				Social.ReportProgress(GPGSIds.achievement_game_start, 100.00f, (bool reported) =>
			    {
				   
			    });

			}
			else{
                image2.SetActive (true);
			}
		});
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
		Social.ShowLeaderboardUI();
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
