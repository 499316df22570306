/*
 * Plays the scene's BombSfx sound whenever a Player-tagged body hits this object.
 */
using UnityEngine;

public class BombSfx : MonoBehaviour 
{
    public GameObject bombSfx;

    void Awake()
    {
        bombSfx = GameObject.Find("BombSfx");
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            bombSfx.GetComponent<AudioSource>().Play();
        }
    }
}
