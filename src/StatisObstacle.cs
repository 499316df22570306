/*
 * Slows time to 0.3 when the Player enters. Invoke runs on scaled time, so normal speed returns
 * after about 3.3 real seconds.
 */
using UnityEngine;

public class StatisObstacle : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.tag == "Player" )
        {
            print("awawaw");
            Time.timeScale = 0.3f;
            Invoke("backNormal", 1.0f);
        }
    }
    void backNormal()
    {
        Time.timeScale = 1f;
    }
}
