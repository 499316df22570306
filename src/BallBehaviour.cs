/*
 * Handles the played ball's collisions with Obstacle, Element and Pantul-tagged objects. An
 * Obstacle ends the level through GameManager.Fail after half a second. An Element either wins or
 * hands play to the next ball in the Controllers array. A Pantul surface briefly reverses gravity.
 * The ball reads and writes GameManager's Health and waktu and its Control's ballKe and Moving, so
 * those must stay in step with Controllers and GameManager.
 */
using UnityEngine;

public class BallBehaviour : MonoBehaviour 
{
    public GameManager gameManager;
    public GameObject prefabAnimGoal;
    public GameObject prefabAnimFail;

    GameObject boink;
    GameObject winSFX;
    GameObject boingLow;
    void Start () 
    {
        // Start replaces any inspector value with the scene object named GameManager; the sound
        // objects are also found by name.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        boink = GameObject.Find("Boink");
        winSFX = GameObject.Find("WinSFX");
        boingLow = GameObject.Find("BoingLow");
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Obstacle")
        {
            GameObject goAnim = Instantiate(prefabAnimFail, transform.position, Quaternion.identity) as GameObject;
            Destroy(goAnim, 0.5f);
            Invoke("Fail", 0.5f);
            boingLow.GetComponent<AudioSource>().Play();
            gameObject.SetActive(false);
        }
        else
        {
            // Every non-Obstacle hit plays this sound, including Element and Pantul hits.
            boink.GetComponent<AudioSource>().Play();
        }
        if (col.gameObject.tag == "Element")
        {
            // Health is tested before it grows. With the defaults Health 1 and HealthMax 2, the
            // first Element hit raises Health to 2 and brings out ball 1, and ball 1's hit wins.
            if (gameManager.Health >= gameManager.HealthMax)
            {
                GameObject goAnim = Instantiate(prefabAnimGoal, transform.position, Quaternion.identity) as GameObject;
                Destroy(goAnim, 0.5f);
                winSFX.GetComponent<AudioSource>().Play();
                Invoke("Win", 0.01f);
                gameObject.SetActive(false);
            }
            else
            {
                gameManager.waktu = 0f;
                GameObject goAnim = Instantiate(prefabAnimGoal, transform.position, Quaternion.identity) as GameObject;
                Destroy(goAnim, 0.5f);
                // ballKe rises before indexing, so the newly shown ball, parented to the
                // controller at its local origin, is the one Controllers moves next.
                gameManager.Control.ballKe++;
                gameManager.Health++;
                gameManager.Control.ball[gameManager.Control.ballKe].SetActive(true);
                gameManager.Control.ball[gameManager.Control.ballKe].transform.parent = gameManager.Control.gameObject.transform;
                gameManager.Control.ball[gameManager.Control.ballKe].transform.localPosition = new Vector3(0f, 0f, 0f);
                StartMove();
                gameManager.RandLocation.SetPos();
                gameManager.SlideTextInfo();
                gameObject.SetActive(false);
            }
        }

        if(col.gameObject.tag == "Pantul")
        {
            // Gravity of -5 pushes the ball up for 0.1 s; BackNormal then sets 0.75, not the
            // Controllers gravity value.
            gameObject.GetComponent<Rigidbody2D>().gravityScale = -5f;
            Invoke("BackNormal", 0.1f);
        }
    }

    void BackNormal()
    {
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.75f;
    }

    void StartMove()
    {
        gameManager.Control.Moving = false;
    }
    void Win()
    {
        GameManager.instance.Win();
    }
    void Fail()
    {
        GameManager.instance.Fail();
    }
}
