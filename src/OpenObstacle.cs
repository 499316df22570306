/*
 * When the Player enters the trigger, sets the Saklar animator flag and from then on lowers both
 * doors every frame by speed units per second.
 */
using UnityEngine;

public class OpenObstacle : MonoBehaviour {
    public GameObject door1;
    public GameObject door2;
    Animator anim;
    public bool setTrue;
    public float speed = 1;

    void Awake()
    {
        anim = gameObject.GetComponent<Animator>();
    }
	void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            anim.SetBool("Saklar", true);
            setTrue = true;
        }
    }

    void Update()
    {
        if (setTrue)
        {
            door1.transform.Translate(0f, -1f * Time.deltaTime * speed, 0f);
            door2.transform.Translate(0f, -1f * Time.deltaTime * speed, 0f);
        }
    }
}
