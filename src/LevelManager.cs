/*
 * Shows either the open or the locked version of a level button, depending on a saved integer.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

    public GameObject Open;
    public GameObject Locked;
    public string UnlockedLevel;

    void Start()
    {
        // GetInt returns 0 for a missing key, so a level that was never saved as unlocked shows as
        // locked.
        if (PlayerPrefs.GetInt(UnlockedLevel) >= 1)
        {
            Open.SetActive(true);
            Locked.SetActive(false);
        }
        else
        {
            Open.SetActive(false);
            Locked.SetActive(true);
        }
    }
}
