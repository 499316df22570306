using UnityEngine;

/// <summary>
/// Holds the element type of a target the ball can hit.
/// </summary>
public class Element : MonoBehaviour 
{
    public ElemenType elemenType;
  
    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
