/*
 * When nz is set, Awake advances persistent race counters for the current championship and shows
 * them in UI Text. It then turns on one of three lighting objects (Day, LowSun, Night) based on
 * the championship and race number. The championship id and the "startnew" flag are read from
 * PlayerPrefs, and RaceNumberSaNZs clears "startnew" in its Start. Awake runs before Start, so
 * this class still sees the flag when both are in the same scene. Update then sets a "Champquit"
 * flag once the race count reaches the championship's final race.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceNumberCounter : MonoBehaviour {

	public int racenumber, racenumbercareernz;
	public int numberofchampionshipraces;
	public Text championshipracetotal;
	public Text championshipraces;
	public int championshipnumber;
	public bool nz;
	public int newchamp;
	public bool test;
	/// <summary>
	/// Limits the career increment to one per instance; it is cleared after the first increment.
	/// </summary>
	public bool count = true;
	public bool stopracecount;
	public GameObject Day;
	public GameObject LowSun;
	public GameObject Night;

	// Use this for initialization
	void Awake () {
		racenumbercareernz = PlayerPrefs.GetInt ("racenumbernzcareer", 0);
		championshipnumber = PlayerPrefs.GetInt ("championshipnumber", 0);
		newchamp = PlayerPrefs.GetInt ("startnew", 0);
		// GameObject.Find only returns active objects, so Day, LowSun and Night must be present
		// and active when Awake runs. Otherwise the SetActive calls below have no target.
		Day = GameObject.Find ("Day");
			LowSun = GameObject.Find ("LowSun");
			Night = GameObject.Find ("Night");

		// The career count goes up for any championship above 0, once per scene load.
		if (nz && championshipnumber > 0 && count) {
						racenumbercareernz++;
						PlayerPrefs.SetInt ("racenumbernzcareer", racenumbercareernz);
			count = false;
				}
		// Each championship branch reads its own "racenumbernzN" key, unless a new championship
		// was started (newchamp not 0). It then adds one and writes the result back. Example:
		// stored 3 with newchamp 0 gives race 4, which is saved. With newchamp 1, the inspector
		// value (0 by default) plus one gives 1. Only one branch can match, so their order does
		// not matter.
		if (nz && championshipnumber == 1) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz1", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz1", racenumber);
				}
		if (nz && championshipnumber == 2) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz2", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz2", racenumber);
				}
		if (nz && championshipnumber == 5) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz5", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz5", racenumber);
				}
		if (nz && championshipnumber == 3) {
			
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz3", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz3", racenumber);
		}
		if (nz && championshipnumber == 4) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz4", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz4", racenumber);
		}
		if (nz && championshipnumber == 6) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz6", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz6", racenumber);
		}
		if (nz && championshipnumber == 7) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz7", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz7", racenumber);
		}
		if (nz && championshipnumber == 8) {
			if (newchamp == 0) {
				racenumber = PlayerPrefs.GetInt ("racenumbernz8", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt ("racenumbernz8", racenumber);
		}
		// The championship total is only read and displayed here, never changed.
		numberofchampionshipraces = PlayerPrefs.GetInt ("championshipracetotal", 0);
		championshipracetotal.text = numberofchampionshipraces.ToString ("F0");
		championshipraces.text = racenumber.ToString ("F0");
		// Championship 0 (or no stored championship) always uses daylight.
		if(championshipnumber == 0)
		{
			Day.SetActive(true);
			LowSun.SetActive(false);
			Night.SetActive(false);
		}
		// For championships 1, 2, 5 and 8, race 1 is day, race 2 is low sun and race 3 is night.
		// Higher race numbers set nothing, so the objects keep their scene state.
		if(championshipnumber == 1 || championshipnumber == 2 || championshipnumber == 5 || championshipnumber == 8)
		{
			if(racenumber == 1)
			{
				Day.SetActive(true);
				LowSun.SetActive(false);
				Night.SetActive(false);
			}
		}
		if(championshipnumber == 1 || championshipnumber == 2 || championshipnumber == 5 || championshipnumber == 8)
		{
			if(racenumber == 2)
			{
				Day.SetActive(false);
				LowSun.SetActive(true);
				Night.SetActive(false);
			}
		}
		if(championshipnumber == 1 || championshipnumber == 2 || championshipnumber == 5 || championshipnumber == 8)
		{
			if(racenumber == 3)
			{
				Day.SetActive(false);
				LowSun.SetActive(false);
				Night.SetActive(true);
			}
		}
		// Championship 4: races 1 to 6 are day and race 7 is night. Race 8 and above leave
		// lighting unchanged.
		if(championshipnumber == 4)
		{
			if(racenumber < 7)
			{
				Day.SetActive(true);
				LowSun.SetActive(false);
				Night.SetActive(false);
			}
		}
		if(championshipnumber == 4)
		{
			if(racenumber == 7)
			{
			Day.SetActive(false);
			LowSun.SetActive(false);
			Night.SetActive(true);
			}
		}
		// Championship 3 is always night, whatever the race number.
		if(championshipnumber == 3)
		{
			Day.SetActive(false);
			LowSun.SetActive(false);
			Night.SetActive(true);
		}
		// Championships 6 and 7: races 1 and 2 are day, 3 and 4 are low sun, and 5 onward is
		// night.
		if(championshipnumber == 6 || championshipnumber == 7)
		{
			if(racenumber < 3)
			{
				Day.SetActive(true);
				LowSun.SetActive(false);
				Night.SetActive(false);
			}
		}
		if(championshipnumber == 6 || championshipnumber == 7)
		{
			if(racenumber == 3 || racenumber == 4)
			{
				Day.SetActive(false);
				LowSun.SetActive(true);
				Night.SetActive(false);
			}
		}
		if(championshipnumber == 6 || championshipnumber == 7)
		{
			if(racenumber > 4)
			{
				Day.SetActive(false);
				LowSun.SetActive(false);
				Night.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Each frame, compares the race count with each championship's final race: 6 for 1, 2 and 8;
	/// 12 for 5; and 10 for 3, 4, 6 and 7. stopracecount makes the flag write happen at most once
	/// per instance. Nothing in this class changes racenumber after Awake, so the result is fixed
	/// at load.
	/// </summary>
	void Update()
	{
		if (championshipnumber == 1 && racenumber == 6 && !stopracecount) {
						stopracecount = true;
				PlayerPrefs.SetInt ("Champquit1", 1);
		}
		if (championshipnumber == 2 && racenumber == 6 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit2", 1);
		}
		if (championshipnumber == 5 && racenumber == 12 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit5", 1);
		}
		if (championshipnumber == 3 && racenumber == 10 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit3", 1);
		}
		if (championshipnumber == 4 && racenumber == 10 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit4", 1);
		}
		if (championshipnumber == 6 && racenumber == 10 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit6", 1);
		}
		if (championshipnumber == 7 && racenumber == 10 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit7", 1);
		}
		if (championshipnumber == 8 && racenumber == 6 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit8", 1);
		}
	}
}
