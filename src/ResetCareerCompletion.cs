/*
 * On Start, the saved level is read, immediately replaced with 1, then saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetCareerCompletion : MonoBehaviour
{

    public int levelB;

    private string levelKey = "level";

    void Start()
    {
        levelB = PlayerPrefs.GetInt(levelKey, 0);
        levelB = 1;
        PlayerPrefs.SetInt(levelKey, levelB);
        PlayerPrefs.Save();

    }

   
}
