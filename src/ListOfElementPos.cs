/*
 * Holds lists of level positions and elements, set in the inspector, and writes the GameManager's
 * current level label into the textLevel mesh.
 */
using UnityEngine;
using System.Collections.Generic;

public class ListOfElementPos : MonoBehaviour {
	public List<Transform> Position;
	public List<GameObject> Element;
    private GameManager gameManager;
    private TextMesh textLevel;
    void Awake()
    {
        // Both objects are found by name in Awake so that Start can use them, and both must exist
        // in the scene.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        textLevel = GameObject.Find("textLevel").GetComponent<TextMesh>();
    }

    void Start()
    {
        textLevel.text = gameManager.thisLevel;
    }
}
