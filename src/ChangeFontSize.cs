/*
 * Applies the saved "fontsize" setting, default 14, to this GameObject's Text once at start.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChangeFontSize : MonoBehaviour
{
    public Text font1;
    public int fontsize;
    void Start()
    {
        fontsize = PlayerPrefs.GetInt("fontsize", 14);
        font1 = GetComponent<Text>();
        font1.fontSize = fontsize;
    }
}
