/*
 * Moves the launcher and the current ball. While Moving is false the object sweeps between x -2.6
 * and 2.6, carrying the ball as a child. A press drops ball[ballKe] by detaching it and giving it
 * gravity, and tilt then steers it. BallBehaviour and GameManager also set ballKe and Moving.
 */
using UnityEngine;

public class Controllers : MonoBehaviour 
{
    public bool Moving;

    public GameObject[] ball;

    public float speed;
    public float gravity;

    public int ballKe;

	void Start () 
    {
        Moving = false;
        speed = 3f;
	}

    void FixedUpdate()
    {
        if (!Moving)
        {
            transform.Translate(speed * Time.deltaTime, 0f, 0f);
            if (transform.position.x >= 2.6f)
            {
                // Flipping the sign at either edge bounces the sweep; at speed 3 and a 0.02 s
                // fixed step it moves 0.06 per step.
                speed *= -1f;
            }
            else if (transform.position.x <= -2.6f)
            {
                speed *= -1f;
            }

        }
    }
	
    void Update () 
    {
        if(Input.GetMouseButtonDown(0))
        {
            ball[ballKe].GetComponent<Rigidbody2D>().gravityScale = gravity;
            // Detaching first leaves the ball in place while the launcher is recentred to x 0.
            gameObject.transform.DetachChildren();
            Moving = true;
            transform.position = new Vector3(0f, gameObject.transform.position.y, 0f);
        }

        if(Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("LevelSelect");
        }

        if (Moving)
        {
            
            float accelX = Input.acceleration.x;
            ball[ballKe].transform.Translate(new Vector2(accelX, 0) * 4 * Time.deltaTime);
            // Wraps the ball across the sides: past 2.95 it reappears at -2.9, inside the far
            // edge, so it does not wrap straight back.
            if (ball[ballKe].transform.position.x > 2.95f)
            {
                ball[ballKe].transform.position = new Vector2(-2.9f, ball[ballKe].transform.position.y);
            }

            if (ball[ballKe].transform.position.x < -2.95f)
            {
                ball[ballKe].transform.position = new Vector2(2.9f, ball[ballKe].transform.position.y);
            }
        }
	}
}
