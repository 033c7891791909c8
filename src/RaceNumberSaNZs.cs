/*
 * Follows the same counting pattern as RaceNumberCounter, but for instances with NZ set. It uses
 * capitalised "racenumberNZ" keys and championships 1 to 12, runs in Start, and has no lighting.
 * It also consumes the "startnew" flag by resetting it to 0 after reading it. Update raises a
 * "Champquit" flag once the championship's last race is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceNumberSaNZs : MonoBehaviour {

	public int racenumber, racenumbercareer;
	public int numberofchampionshipraces;
	public Text championshipraces;
	public int championshipnumber;
	public bool NZ;
	public int newchamp;
	public bool test;
	public bool stopracecount;
	// Use this for initialization
	void Start () {
		racenumbercareer = PlayerPrefs.GetInt ("racenumberNZcareer", 0);
		championshipnumber = PlayerPrefs.GetInt ("championshipnumber", 0);
		newchamp = PlayerPrefs.GetInt ("startnew", 0);
		// Resetting the stored flag makes a fresh start apply to this load only. The local
		// newchamp still holds 1 for the rest of Start, and test records that a new start
		// happened.
		if (newchamp == 1) {
			test = true;
			PlayerPrefs.SetInt ("startnew", 0);
		}
		// There is no once-only guard here; the career count goes up once per Start.
		if (NZ && championshipnumber > 0) {
						racenumbercareer++;
						PlayerPrefs.SetInt ("racenumberNZcareer", racenumbercareer);
				}
		// Each branch reads "racenumberNZN" unless this is a fresh start, adds one and saves the
		// result. Example: stored 8 for championship 6 gives 9. On a fresh start, the inspector
		// value plus one is used, normally 1.
		if (NZ && championshipnumber == 1) {
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ1", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ1", racenumber);
				}
		if (NZ && championshipnumber == 2) {
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ2", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ2", racenumber);
				}
		if (NZ && championshipnumber == 3) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ3", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ3", racenumber);
		}
		if (NZ && championshipnumber == 4) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ4", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ4", racenumber);
		}
		if (NZ && championshipnumber == 5) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ5", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ5", racenumber);
		}
		if (NZ && championshipnumber == 6) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ6", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ6", racenumber);
		}
		if (NZ && championshipnumber == 7) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ7", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ7", racenumber);
		}
		if (NZ && championshipnumber == 8) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ8", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ8", racenumber);
		}
		if (NZ && championshipnumber == 9) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ9", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ9", racenumber);
		}
		if (NZ && championshipnumber == 10) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ10", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ10", racenumber);
		}
		if (NZ && championshipnumber == 11) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ11", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ11", racenumber);
		}
		if (NZ && championshipnumber == 12) {
			
			if(newchamp == 0)
			{
				racenumber = PlayerPrefs.GetInt("racenumberNZ12", 0);
			}
			racenumber++;
			PlayerPrefs.SetInt("racenumberNZ12", racenumber);
		}
		numberofchampionshipraces = PlayerPrefs.GetInt ("championshipracetotal", 0);
		// The displayed value is the race number just computed, or the inspector value if no
		// branch matched.
		championshipraces.text = racenumber.ToString ("F0");
	}

	/// <summary>
	/// Final-race thresholds per championship: 1→6, 2→9, 3→9, 4→8, 5→7, 6→12, 7→4, 8→4, 9→1, 10→4,
	/// 11→1, 12→5. For 9 and 11, the flag is set on the first race itself. stopracecount keeps each
	/// write to one per instance.
	/// </summary>
	void Update()
	{
		if (championshipnumber == 1 && racenumber == 6 && !stopracecount) {
						stopracecount = true;
				PlayerPrefs.SetInt ("Champquit1", 1);
		}
		if (championshipnumber == 2 && racenumber == 9 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit2", 1);
		}
		if (championshipnumber == 3 && racenumber == 9 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit3", 1);
		}
		if (championshipnumber == 4 && racenumber == 8 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit4", 1);
		}
		if (championshipnumber == 5 && racenumber == 7 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit5", 1);
		}
		if (championshipnumber == 6 && racenumber == 12 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit6", 1);
		}
		if (championshipnumber == 7 && racenumber == 4 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit7", 1);
		}
		if (championshipnumber == 8 && racenumber == 4 && !stopracecount) {
			stopracecount = true;
			// Championship 8 also resets "britishstarted" to 0 when its flag is set.
			PlayerPrefs.SetInt("britishstarted", 0);
			PlayerPrefs.SetInt ("Champquit8", 1);
		}
		if (championshipnumber == 9 && racenumber == 1 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit9", 1);
		}
		if (championshipnumber == 10 && racenumber == 4 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit10", 1);
		}
		if (championshipnumber == 11 && racenumber == 1 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit11", 1);
		}
		if (championshipnumber == 12 && racenumber == 5 && !stopracecount) {
			stopracecount = true;
			PlayerPrefs.SetInt ("Champquit12", 1);
		}
	}
}
