/*
 * Moves a colliding Player to teleLoc's position and raises the Teleport animator flag for 0.2 s,
 * after which Invoke resets it.
 */
using UnityEngine;

public class TeleportObstacle : MonoBehaviour {

    public Transform teleLoc;
    public Animator anim;
    void Awake()
    {
        // Searches this object and its children for the Animator.
        anim = gameObject.GetComponentInChildren<Animator>();
    }
	void OnCollisionEnter2D (Collision2D col) {
        if (col.gameObject.tag == "Player")
        {
            anim.SetBool("Teleport", true);
            col.transform.position = new Vector3(teleLoc.position.x, teleLoc.position.y, teleLoc.position.z);
            Invoke("Backfalse", 0.2f);
        }
	}
    void Backfalse()
    {
        anim.SetBool("Teleport", false);
    }
}
