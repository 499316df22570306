/*
 * Turns screen touches into messages on 2D colliders. Each frame with touches, it raycasts every
 * touch through the UI camera against touchInputMask. It then sends OnTouchDown, OnTouchUp,
 * OnTouchStay or OnTouchExit to the hit object according to the touch phase. Buttons such as
 * NextKloter, _Achievement and _Leaderboard implement these handlers.
 */
using UnityEngine;
using System.Collections.Generic;

public class Toucher : MonoBehaviour
{

    public LayerMask touchInputMask;
    private GameObject[] touchesOld;
    private RaycastHit2D hit;
    public Camera cameraUI;
    private List<GameObject> touchList = new List<GameObject>();

    void Awake()
    {
        cameraUI = GameObject.Find("CameraUI").GetComponent<Camera>();
    }

    void Update()
    {
        // With no touches nothing runs, so touchList keeps the last touched frame's objects until
        // the next touch.
        if (Input.touchCount > 0)
        {
            // The previous frame's hit objects are saved before the list is rebuilt, so objects no
            // longer under any finger can be told to exit.
            touchesOld = new GameObject[touchList.Count];
            touchList.CopyTo(touchesOld);
            touchList.Clear();

            foreach (Touch touch in Input.touches)
            {
                Ray ray = cameraUI.ScreenPointToRay(touch.position);
                 hit = Physics2D.Raycast(ray.origin, ray.direction, Mathf.Infinity, touchInputMask);
                if (hit)
                {
                    GameObject recipient = hit.transform.gameObject;
                    touchList.Add(recipient);

                    if (touch.phase == TouchPhase.Began)
                    {
                        // DontRequireReceiver lets any object on the mask be hit without needing
                        // these methods.
                        recipient.SendMessage("OnTouchDown", hit.point, SendMessageOptions.DontRequireReceiver);
                    }
                    if (touch.phase == TouchPhase.Ended)
                    {
                        recipient.SendMessage("OnTouchUp", hit.point, SendMessageOptions.DontRequireReceiver);
                    }
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                    {
                        recipient.SendMessage("OnTouchStay", hit.point, SendMessageOptions.DontRequireReceiver);

                    }
                    if (touch.phase == TouchPhase.Canceled)
                    {
                        recipient.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);

                    }
                }

            }

            foreach (GameObject g in touchesOld)
            {
                if (!touchList.Contains(g))
                {
                    g.SendMessage("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }
}
