/*
 * Holds four display settings, a font size and three integer offsets, in PlayerPrefs and saves
 * each change as soon as a button handler makes it. Start loads the saved values, the public
 * handlers step them by one, and Update copies the current values into their labels every frame.
 */
using UnityEngine;
using UnityEngine.UI;  // Trigger the UI class


public class ChampionshipUIoptions : MonoBehaviour
{
    public float level;
    public Text leveltxt;
    public Text levelnum;

    public int fontsize;
    public Text fontsizetext;

    public int movename;
    public Text movenametext;

    public int movepoints;
    public Text movepointstext;

    public int moveposition;
    public Text movepositiontext;

    // Use this for initialization
    void Start ()
    {
        // A key that was never saved gives 14 or 0; ChangeFontSize reads the same "fontsize" key
        // with the same default.
        fontsize = PlayerPrefs.GetInt("fontsize", 14);
        movename = PlayerPrefs.GetInt("movename", 0);
        movepoints = PlayerPrefs.GetInt("movepoints", 0);
        moveposition = PlayerPrefs.GetInt("moveposition", 0);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The "F1" format shows each integer with one decimal, so 14 displays as 14.0.
        fontsizetext.text = fontsize.ToString("F1");
        movenametext.text = movename.ToString("F1");
        movepointstext.text = movepoints.ToString("F1");
        movepositiontext.text = moveposition.ToString("F1");
    }

    public void upsize()
    {
        // Font size stays within 10 to 50; at either bound a press changes and saves nothing.
        if (fontsize < 50)
        {
            fontsize = fontsize + 1;
            PlayerPrefs.SetInt("fontsize", fontsize);
        }
    }

    public void downsize()
    {
        if (fontsize > 10)
        {
            fontsize = fontsize - 1;
            PlayerPrefs.SetInt("fontsize", fontsize);
        }
    }

    public void moverightname()
    {
        // Right lowers the stored offset and left raises it, with no bound.
        movename = movename -1;
        PlayerPrefs.SetInt("movename", movename);
    }

    public void moveleftname()
    {
        movename = movename + 1;
        PlayerPrefs.SetInt("movename", movename);
    }

    public void moverightpoints()
    {
        movepoints = movepoints - 1;
        PlayerPrefs.SetInt("movepoints", movepoints);
    }

    public void moveleftpoints()
    {
        movepoints = movepoints + 1;
        PlayerPrefs.SetInt("movepoints", movepoints);
    }

    public void moverightposition()
    {
        moveposition = moveposition - 1;
        PlayerPrefs.SetInt("moveposition", moveposition);
    }

    public void moveleftposition()
    {
        moveposition = moveposition + 1;
        PlayerPrefs.SetInt("moveposition", moveposition);
    }

}
