/*
 * Spins its object about z at speed degrees per second.
 */
using UnityEngine;

public class BomRotation : MonoBehaviour 
{
    public float speed;
	void Start () 
    {
	}
	void Update () 
    {
        gameObject.transform.Rotate(0, 0, speed * Time.deltaTime);
	}
}
