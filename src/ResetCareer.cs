/*
 * Loads the saved level on Start; Reset sets it back to 1 and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetCareer : MonoBehaviour
{

	public int levelB;
   
	private string levelKey = "level";

    void Start()
    {
        levelB = PlayerPrefs.GetInt(levelKey, 0);
        
    }

	public void Reset (){

	 levelB = 1;
	 PlayerPrefs.SetInt(levelKey, levelB);
     PlayerPrefs.Save();
	 

	}
}
