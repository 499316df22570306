/*
 * Slides the obstacle horizontally at kecepatan units per second in the chosen direction and wraps
 * it to the opposite edge at x = ±5.
 */
using UnityEngine;

public class MovingObstacle : MonoBehaviour {
    public Directionn Direction;
    public float kecepatan = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    switch (Direction)
        {
            case Directionn.Left:
                transform.Translate(-kecepatan * Time.deltaTime, 0f,0f);
                // Passing -5 snaps the obstacle to x = 5 with y and z kept, so a left-moving
                // obstacle loops endlessly.
                if (transform.position.x < -5)
                {
                    transform.position = new Vector3(5, transform.position.y, transform.position.z);
                }
                break;
            case Directionn.Right:
                transform.Translate(kecepatan * Time.deltaTime, 0f,0f);
                if (transform.position.x > 5)
                {
                    transform.position = new Vector3(-5, transform.position.y, transform.position.z);
                }
                break;
            // LeftRight leaves the obstacle still.
            case Directionn.LeftRight:
                break;
        }
	}
}
