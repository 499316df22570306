using UnityEngine;

public class cameraFollowObject : MonoBehaviour
{
	//deklarasi pixel yang mau dipindah kameranya.
    public float minX, maxX;
    public float minY, maxY;
	
	//kecepatan lerping camera mengikuti objek yang mau difollow.
    public float speed;
	
	//tuker letak camera dengan posisi pembandingnya.
    private Transform _transform;
    public Transform player;

    //fungsi dipanggil saat awal2 game pertama kali di build.
    void Awake()
    {
        _transform = transform;
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    //fungsi untuk memindah position 'camera' sebanding dengan lereng.

    void LateUpdate()
    {
        if (player)
        {
            // The target is the player's position clamped to the bounds; z is kept so the camera
            // depth stays the same.
            Vector3 camPosition = new Vector3(Mathf.Clamp(player.position.x, minX, maxX), Mathf.Clamp(player.position.y, minY, maxY), _transform.position.z);
            // Eases toward the target. Example: speed 5 at 60 fps closes about 8 percent of the
            // gap each frame.
            _transform.position = Vector3.Lerp(_transform.position, camPosition, Time.deltaTime * speed);

        }
    }
}
