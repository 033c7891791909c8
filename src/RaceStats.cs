/*
 * Reads career statistics from PlayerPrefs and, when nz is set, writes them into UI Text fields,
 * including average points per race. The race count comes from "racenumbernzcareer", the key that
 * RaceNumberCounter increments.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceStats : MonoBehaviour {

	public float playerchampionshipscore;
	public int racesstartedcareer;
	public float averagescore;
	public Text racetotal;
	public Text points;
	public Text average;
	public Text tlwins;
	public Text titlestxt;
	public Text nzcwins;
	public Text streakwins;
	public Text streakloose;
	public int NZwin;
	public int nzwin;
	public int nzcwin;
	public int titles;
	public int streakwin;
	public int streaklos;
	public bool NZs;
	public bool nz;

	// Use this for initialization
	void Start () {
		
		streakwin = PlayerPrefs.GetInt ("streakwinrecord", 0);
		streaklos = PlayerPrefs.GetInt ("streaklooserecord", 0);
		NZwin = PlayerPrefs.GetInt ("NZwin", 0);
		nzcwin = PlayerPrefs.GetInt ("nzchampion", 0);
		titles = PlayerPrefs.GetInt ("titles", 0);
		nzwin = PlayerPrefs.GetInt ("nzwin", 0);
		if (nz) {
			playerchampionshipscore = PlayerPrefs.GetFloat ("totalnzscore", 0);
			racesstartedcareer = PlayerPrefs.GetInt ("racenumbernzcareer", 0);
			// The zero check avoids dividing by zero, so an empty career shows 0.00. Otherwise the
			// float score is divided by the integer race count. Example: 45 points over 10 races
			// gives 4.5, shown as "4.50" by the F2 format.
			if (racesstartedcareer == 0) {
				averagescore = 0;
			} else {
				averagescore = playerchampionshipscore/racesstartedcareer;
			}
			streakwins.text = streakwin.ToString ("F0");
			streakloose.text = streaklos.ToString ("F0");
			racetotal.text = racesstartedcareer.ToString ("F0");
			points.text = playerchampionshipscore.ToString ("F0");
			average.text = averagescore.ToString ("F2");
			// tlwins shows the lowercase "nzwin" value, not NZwin.
			tlwins.text = nzwin.ToString ("F0");
			titlestxt.text = titles.ToString ("F0");
			nzcwins.text = nzcwin.ToString ("F0");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		

}
