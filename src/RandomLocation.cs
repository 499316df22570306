/*
 * Places the level's elements onto its finish positions 0.03 s after start, using the lists from
 * the FinishPosition object's ListOfElementPos. ModelLevel picks the scheme. RandomOnlyOnce
 * shuffles once. RandomTwice shuffles from Element into ElementCopy or back, depending on
 * GameManager.Health. NoRandom swaps two chosen slots unless Health is 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomLocation : MonoBehaviour {
    private GameManager gameManager;
	public List<Transform> Location;
    public List<GameObject> Element;
    public List<GameObject> ElementCopy;
    private ListOfElementPos listOfElementPos;
    public SetModelLevel ModelLevel;

    public int FirstRoll;
    public int SecondRoll;
    void Awake()
    {
        listOfElementPos = GameObject.Find("FinishPosition").GetComponent<ListOfElementPos>();
        gameManager = GetComponent<GameManager>();
    }
    void Start()
    {
        // These assign references, not copies, so the removals and additions below also change the
        // lists held by ListOfElementPos.
        Location = listOfElementPos.Position;
        Element = listOfElementPos.Element;

        Invoke("SetPos", 0.03f);
    }

    public void SetPos()
    {
        switch (ModelLevel)
        {
            case SetModelLevel.RandomOnlyOnce:
                // Each pass picks a random remaining element and removes it, so every location
                // gets a distinct element. Element needs at least Location.Count items and keeps
                // only the surplus afterwards.
                for (int i = 0; i < Location.Count; i++)
                {
                    int ItemRoll = Random.Range(0, Element.Count);
                    Element[ItemRoll].transform.position = Location[i].position;
                    Element.Remove(Element[ItemRoll]);
                }
                break;
            case SetModelLevel.RandomTwice:
                // Health 1 or 3 moves the elements from Element into ElementCopy, and any other
                // value moves them back, so alternating values reshuffle the same set.
                if (gameManager.Health == 1 || gameManager.Health == 3)
                {
                    for (int i = 0; i < Location.Count; i++)
                    {
                        int ItemRoll = Random.Range(0, Element.Count);
                        Element[ItemRoll].transform.position = Location[i].position;
                        ElementCopy.Add(Element[ItemRoll]);
                        Element.Remove(Element[ItemRoll]);

                    }
                }
                else
                {
                    for (int i = 0; i < Location.Count; i++)
                    {
                        int ItemRoll = Random.Range(0, ElementCopy.Count);
                        ElementCopy[ItemRoll].transform.position = Location[i].position;
                        Element.Add(ElementCopy[ItemRoll]);
                        ElementCopy.Remove(ElementCopy[ItemRoll]);
                        print("AWA");
                    }
                }
                break;
            case SetModelLevel.NoRandom:
                if (gameManager.Health == 1)
                {
                    //nothing
                }
                else
                {
                    // FirstRoll and SecondRoll index both lists, so the elements at those indexes
                    // trade location slots.
                    Element[FirstRoll].transform.position = Location[SecondRoll].transform.position;
                    Element[SecondRoll].transform.position = Location[FirstRoll].transform.position;
                }
                break;
        }
    }
    

}
