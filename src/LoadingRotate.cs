/*
 * Spins the object about Z by speed degrees every frame.
 */
using UnityEngine;

public class LoadingRotate : MonoBehaviour {

    public float speed;
    void Update () {
        transform.Rotate(0f, 0f, speed);
    }
}
