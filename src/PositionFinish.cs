using UnityEngine;

public class PositionFinish : MonoBehaviour {
    public float positionX;
	// Use this for initialization
	void Start () {
        // Sets only x; y is kept, and z becomes 0 through the Vector2 conversion.
        transform.position = new Vector2(positionX, transform.position.y);
	}
	
	// Update is called once per frame
    void Update()
    {
      
      }
}
