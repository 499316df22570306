/*
 * Plays the sound on the scene object named ListrikFx whenever a Player-tagged object collides
 * with this obstacle.
 */
using UnityEngine;

public class ListrikObs : MonoBehaviour {

    public GameObject ListrikFx;
    void Awake()
    {
        ListrikFx = GameObject.Find("ListrikFx");
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
            ListrikFx.GetComponent<AudioSource>().Play();

    }
}
