/*
 * Loads two on/off settings ("bleeper" and "squeal") and a "howoften" value from PlayerPrefs, then
 * shows one of two image GameObjects for each setting to match its stored state. addon and squeal
 * flip their setting between 1 and 2, store it under the same key, and swap the matching images.
 * low, medium and high write a fixed "howoften" value and flush PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class PositionBleeper : MonoBehaviour {
	

	public float bleepernumber, squealnumber;
	public GameObject imageon;
	public GameObject imageoff;
	public GameObject squealimageon;
	public GameObject squealimageoff;
	public int howoftennumber;

	// Use this for initialization
	void Start () {
		
		// If nothing is stored yet, bleeper starts at 2 (off image shown) and squeal starts at 1
		// (on image shown).
		bleepernumber = PlayerPrefs.GetFloat ("bleeper", 2);
		squealnumber = PlayerPrefs.GetFloat ("squeal", 1);
		// If the key is missing, howoftennumber keeps the value set in the inspector.
		howoftennumber = PlayerPrefs.GetInt ("howoften", howoftennumber);
		if(bleepernumber == 1)
		{
			imageon.SetActive(true);
			imageoff.SetActive(false);
		}
		if(bleepernumber == 2)
		{
			imageon.SetActive(false);
			imageoff.SetActive(true);
		}
		if(squealnumber == 1)
		{
			squealimageon.SetActive(true);
			squealimageoff.SetActive(false);
		}
		if(squealnumber == 2)
		{
			squealimageon.SetActive(false);
			squealimageoff.SetActive(true);
		}
	}

	public void addon()
	{
		bleepernumber++;
		PlayerPrefs.SetFloat ("bleeper", bleepernumber);
		// Wraps the cycle: 2 becomes 3 here, is reset to 1 and stored again. So repeated presses
		// go 1, 2, 1, 2.
		if(bleepernumber >= 3)
		{
			bleepernumber = 1;
			PlayerPrefs.SetFloat ("bleeper", bleepernumber);
		}
		if(bleepernumber == 1)
		{
			imageon.SetActive(true);
			imageoff.SetActive(false);
		}
		if(bleepernumber == 2)
		{
			imageon.SetActive(false);
			imageoff.SetActive(true);
		}
	}
	public void squeal()
	{
		squealnumber++;
		PlayerPrefs.SetFloat ("squeal", squealnumber);
		if(squealnumber >= 3)
		{
			squealnumber = 1;
			PlayerPrefs.SetFloat ("squeal", squealnumber);
		}
		if(squealnumber == 1)
		{
			squealimageon.SetActive(true);
			squealimageoff.SetActive(false);
		}
		if(squealnumber == 2)
		{
			squealimageon.SetActive(false);
			squealimageoff.SetActive(true);
		}
	}
	public void low()
	{
		// These do not update howoftennumber; the new value is only picked up on the next Start.
		PlayerPrefs.SetInt ("howoften", 30);
		PlayerPrefs.Save ();
	}
	public void medium()
	{
		PlayerPrefs.SetInt ("howoften", 15);
		PlayerPrefs.Save ();
	}
	public void high()
	{
		PlayerPrefs.SetInt ("howoften", 2);
		PlayerPrefs.Save ();
	}

	
}
