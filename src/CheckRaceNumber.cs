/*
 * Each frame reads the active championship from PlayerPrefs and checks that championship's saved
 * race count against its threshold. Once the count reaches the threshold, it marks the
 * championship finished by clearing its "started" flag and setting its completion flag. The stop
 * field is shared by all eight branches, so after one branch fires this component writes nothing
 * more unless stop is reset.
 */
using UnityEngine;

public class CheckRaceNumber : MonoBehaviour {

	public int racenumber;
	public int numberofchampionshipraces;
	public int championshipnumber;
	public int midlandsp;
	/// <summary>
	/// Set once any championship completes; it blocks every branch afterwards.
	/// </summary>
	public bool stop;

	// Update is called once per frame
	void Update () {
		// Defaults to 0, which matches no branch, as does any value above 8.
		championshipnumber = PlayerPrefs.GetInt("championshipnumber",0);

		// Championship 1 ends at 3 races: e.g. racenumbernz1 = 3 sets northstarted to 0 and northp
		// to 1.
		if(championshipnumber == 1 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz1",0);

			if(racenumber >= 3)
			{
				PlayerPrefs.SetInt("northstarted", 0);
				PlayerPrefs.SetInt("northp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 2 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz2",0);

			if(racenumber >= 3)
			{
				PlayerPrefs.SetInt("southstarted", 0);
				PlayerPrefs.SetInt("southp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 3 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz3",0);

			// Championship 3 needs 10 races, the highest threshold here; the others need 3, 7 or
			// 6.
			if(racenumber >= 10)
			{
				PlayerPrefs.SetInt("nationalstarted", 0);
				PlayerPrefs.SetInt("nationalp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 4 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz4",0);

			if(racenumber >= 7)
			{
				PlayerPrefs.SetInt("ministarted", 0);
				PlayerPrefs.SetInt("nzminip", 1);
				stop = true;
			}
		}

		if(championshipnumber == 5 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz5",0);

			if(racenumber >= 3)
			{
				PlayerPrefs.SetInt("nzgpstarted", 0);
				PlayerPrefs.SetInt("nzgrandprixp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 6 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz6",0);

			if(racenumber >= 6)
			{
				PlayerPrefs.SetInt("invitationstarted", 0);
				PlayerPrefs.SetInt("invitationp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 7 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz7",0);

			if(racenumber >= 6)
			{
				PlayerPrefs.SetInt("nzchampstarted", 0);
				PlayerPrefs.SetInt("nzchampp", 1);
				stop = true;
			}
		}

		if(championshipnumber == 8 && !stop)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz8",0);

			if(racenumber >= 3)
			{
				PlayerPrefs.SetInt("battlestarted", 0);
				PlayerPrefs.SetInt("battlep", 1);
				stop = true;
			}
		}
	}
}
