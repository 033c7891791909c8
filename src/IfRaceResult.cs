/*
 * Hides the kills object for two specific races. Start reads the current championship number, then
 * that championship's saved race number.
 */
using UnityEngine;

public class IfRaceResult : MonoBehaviour {

public GameObject kills;

public int championshipnumber;
public int racenumber;

	// Use this for initialization
	void Start () {
		
		championshipnumber = PlayerPrefs.GetInt ("championshipnumber", 0);
	
		// Numbers outside 1 to 8 read no key, so racenumber keeps its inspector value.
		if (championshipnumber == 1) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz1", 0);
		}
		
		if (championshipnumber == 2) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz2", 0);
		}
		
		if (championshipnumber == 3) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz3", 0);
		}
		
		if (championshipnumber == 4) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz4", 0);
		}
		
		if (championshipnumber == 5) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz5", 0);
		}

		if (championshipnumber == 6) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz6", 0);
		}

		if (championshipnumber == 7) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz7", 0);
		}

		if (championshipnumber == 8) 
		{
			racenumber = PlayerPrefs.GetInt ("racenumbernz8", 0);
		}


		// Only race 10 of championship 3 and race 7 of championship 4 hide kills; every other pair
		// leaves it as set in the scene.
		if (championshipnumber == 3 && racenumber == 10) {

			kills.SetActive(false);
				}

		if (championshipnumber == 4 && racenumber == 7) {
			
			kills.SetActive(false);
		}

	}
}
