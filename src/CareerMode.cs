/*
 * Every frame reloads the saved level (default 1) and National count from PlayerPrefs. Once
 * National is at least 1, it shows the crazyrace and f1test objects. careermode loads the race
 * scene for the level read in the last frame, for levels 1 to 10; any other level loads nothing.
 */
using UnityEngine;

public class CareerMode : MonoBehaviour {
    public int levelB = 1;
    private string levelKey = "level"; 
    private string NationalKey = "National";
    public int NationalA;
    private int NationalB;
    public GameObject crazyrace;
    public GameObject f1test;

	void Update () {

        NationalA = PlayerPrefs.GetInt(NationalKey, 0);
        levelB = PlayerPrefs.GetInt(levelKey, 1);

        if(NationalA>=1)
        {
            // Nothing here hides these objects again, so they stay visible even if National later
            // reads 0.
            crazyrace.SetActive(true);
            f1test.SetActive(true);
        }
    }

    public void careermode()
    {
        if (levelB == 1)
        {
            Application.LoadLevel("whitetoprace");
        }
        if (levelB == 2)
        {
            Application.LoadLevel("yellowtoprace");
        }
        if (levelB == 3)
        {
            Application.LoadLevel("bluetoprace");
        }
        if (levelB == 4)
        {
            Application.LoadLevel("redtoprace");
        }
        if (levelB == 5)
        {
            Application.LoadLevel("superstartoprace");
        }
        if (levelB == 6)
        {
            Application.LoadLevel("eurotoprace");
        }
        if (levelB == 7)
        {
            Application.LoadLevel("britishtoprace");
        }
        if (levelB == 8)
        {
            Application.LoadLevel("fig8world");
        }
        if (levelB == 9)
        {
            Application.LoadLevel("goldtoprace");
        }
        if (levelB == 10)
        {
            Application.LoadLevel("nationaltoprace");
        }

    }
}
