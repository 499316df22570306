/*
 * Sets the Animator's isPlay flag while a Player-tagged body touches this object: true on contact,
 * false when it leaves.
 */
using UnityEngine;

public class BounceManaer : MonoBehaviour 
{
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            gameObject.GetComponent<Animator>().SetBool("isPlay",true);
        }
    }

    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameObject.GetComponent<Animator>().SetBool("isPlay", false);
        }
    }
}
