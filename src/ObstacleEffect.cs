/*
 * Applies a hazard reaction when the Player collides with the obstacle. Bom plays the bomb sound,
 * spawns the blast effect at the player for half a second and disables this obstacle. Air plays
 * the water sound and spawns a splash for one second. Listrik does nothing here.
 */
using UnityEngine;

public class ObstacleEffect : MonoBehaviour {
    public Effect effect;
    public GameObject bomFx;
    public GameObject listrikFx;
    public GameObject airFX;

    public GameObject bombSfx;
    public GameObject waterSfx;
    void Awake()
    {
        // Both sounds are found by name in Awake, replacing whatever the inspector held.
        bombSfx = GameObject.Find("BombSfx");
        waterSfx = GameObject.Find("WaterSfx");
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            switch (effect)
            {
                case Effect.Bom:
                    bombSfx.GetComponent<AudioSource>().Play();
                    GameObject Bomfx = Instantiate(bomFx, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                    Destroy(Bomfx, 0.5f);
                    gameObject.SetActive(false);
                    break;
                case Effect.Listrik:
                    break;
                case Effect.Air:
                    waterSfx.GetComponent<AudioSource>().Play();
                    GameObject Airfx = Instantiate(airFX, col.gameObject.transform.position, Quaternion.identity) as GameObject;
                    Destroy(Airfx, 1f);
                    break;
            }
        }
    }
}
