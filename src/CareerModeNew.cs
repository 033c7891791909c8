/*
 * Update keeps levelB and NationalA matched to PlayerPrefs every frame. careermode then loads one
 * race scene for each stored level from 1 to 10, using the value from the last frame.
 */
using UnityEngine;

public class CareerModeNew : MonoBehaviour {
    public int levelB = 1;
    private string levelKey = "level";
    private string NationalKey = "National";
    public int NationalA;
    private int NationalB;

	void Update () {

        NationalA = PlayerPrefs.GetInt(NationalKey, 0);
        // With the default of 1, a save with no level key starts at the first scene.
        levelB = PlayerPrefs.GetInt(levelKey, 1);

    }

    public void careermode()
    {
        // Each level value is checked against its own if. A level outside 1–10 matches none of
        // them, so the call returns without loading anything.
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
