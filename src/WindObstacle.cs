/*
 * A fan zone: anything entering plays the KipasSFX sound. A Player inside gets gravityScale -2,
 * which pushes it upward, and gets 0.75 on leaving.
 */
using UnityEngine;

public class WindObstacle : MonoBehaviour {
    public GameObject soundFx;
    void Awake()
    {
        soundFx = GameObject.Find("KipasSFX");
    }
	void OnTriggerEnter2D(Collider2D other){
		print("Object entered trigger");
            soundFx.GetComponent<AudioSource>().Play();
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.tag == "Player"){
			other.GetComponent<Rigidbody2D>().gravityScale = -2f;
		}
	}

	void OnTriggerExit2D(Collider2D other){
		print("Object left the trigger");
		if(other.gameObject.tag == "Player"){
			other.GetComponent<Rigidbody2D>().gravityScale = 0.75f;
		}
	}
}
