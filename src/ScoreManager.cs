/*
 * Keeps a table of driver names to championship scores and ranks drivers by it. Scores live in a
 * lazily created nested dictionary keyed by driver name, then score type. With nz or NZ set,
 * OnEnable loads each car's saved points from PlayerPrefs under a full name taken from one of two
 * car-name tables. With driver or f1 set, Update rewrites sixteen fixed names from the inspector
 * score fields each frame. SavePlayerPoints stores every car's rank back to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ScoreManager : MonoBehaviour
{

    /// <summary>
    /// Mode flags: driver and f1 choose which fixed names Update writes and which name
    /// hasWonChampionship checks. nz and NZ choose the name table in getDriversFullName and enable
    /// loading in OnEnable.
    /// </summary>
    public bool driver;
    public bool nz;
    public bool f1;

    public bool NZ;

    /// <summary>
    /// Inspector-set points that Update copies into the table each frame when driver or f1 is set;
    /// car15 maps to the second name written and car1 to the last.
    /// </summary>
    public float car1championshipscore;
    public float car2championshipscore;
    public float car3championshipscore;
    public float car4championshipscore;
    public float car5championshipscore;
    public float car6championshipscore;
    public float car7championshipscore;
    public float car8championshipscore;
    public float car9championshipscore;
    public float car10championshipscore;
    public float car11championshipscore;
    public float car12championshipscore;
    public float car13championshipscore;
    public float car14championshipscore;
    public float car15championshipscore;
    public float playerchampionshipscore;

    public Transform pos1;
    public Transform pos2;
    public Transform pos3;
    public Transform pos4;
    public Transform pos5;
    public Transform pos6;
    public Transform pos7;
    public Transform pos8;
    public Transform pos9;
    public Transform pos10;
    public Transform pos11;
    public Transform pos12;
    public Transform pos13;
    public Transform pos14;
    public Transform pos15;
    public Transform pos16;

    public bool test;

    /// <summary>
    /// Filled in OnEnable with every object tagged Kills, each of which is then destroyed.
    /// </summary>
    public GameObject[] kills;

    /// <summary>
    /// Maps driver name to score type to value; it is null until Init, and Reset sets it back to
    /// null so the next access starts with an empty table.
    /// </summary>
    Dictionary<string, Dictionary<string, float>> playerScores = null;

	/// <summary>
	/// Maps a car's GameObject name to the displayed driver name when nz is set.
	/// </summary>
	Dictionary<string, string> nzDriversName = new Dictionary<string, string>()
	{
		{ "HumanCar", "323 Race Driver" },
		{ "581", "581p Alden Ashcombe" },
		{ "1", "1nz  Corin Brightwell" },
		{ "2", "2nz  Bertil Calder" },
		{ "89", "89w  Ewan Dunmore" },
		{ "22", "22w  Fabian Ellery" },
		{ "9", "9c   Gideon Fairholme" },
		{ "33", "33s  Hollis Garside" },
		{ "62", "62p  Ivo Halloway" },
		{ "87", "87b  Jarrah Ingleby" },
		{ "3", "3nz  Kester Jessop" },
		{ "37", "37s  Lorne Kirkham" },
		{ "81", "81r  Milo Lindqvist" },
		{"34", "34p  Nerys Jessop"},
		{ "26", "26s  Oren Marlow" },
		{ "118", "118r Piers Northam" }
	};
	/// <summary>
	/// Same lookup, used when NZ is set; some keys carry a letter suffix, so the car object must be
	/// named exactly as the key.
	/// </summary>
	Dictionary<string, string> NZDriversName = new Dictionary<string, string>()
	{
		{ "playerNZ", "Race Driver" },
		{ "698", "219 Rafe Oakridge" },
		{ "6", "6 Soren Pemberley" },
		{ "499s", "499 Tobin Quarry" },
		{ "128", "128 Ulric Redfern" },
		{ "626", "626 Vance Sallow" },
		{ "811", "311 Wystan Thornbury" },
		{ "715", "715 Yorick Underhill" },
		{ "591", "591 Zeb Vale" },
		{ "220s", "220 Anselm Westmore" },
		{ "399", "399 Brannock Yardley" },
		{ "301s", "301 Cedric Ashdown" },
		{ "538", "38 Dorian Birchall" },
		{ "391", "391 Elric Redfern" },
		{ "331", "331 Florian Coldridge" },
		{ "616", "616 Gareth Dunstan" },
		{ "217", "217 Hamish Elderton" },
		{ "3", "313 Isidore Fennimore" },
		{ "126", "126 Jonah Glaisher" },
		{ "192", "192 Kit Hartwell" },
		{ "321", "321 Leander Ivesdale" },
		{ "124", "124 Magnus Ivesdale" },
		{ "87", "538 Elric Kettering" },
		{ "912", "912 Niamh Thornbury" },
		{ "292", "292 Osric Larkspur" },
		{ "350", "350 Percy Moorcroft" },
		{ "661", "661 Kester Nettleford" },
		{ "311", "811 Ulf Penhallow" },
		{ "677", "677 Rowan Quenby" },
		{ "219", "698 Sebastian Rushworth" },
		{ "730", "730 Tarquin Stonebridge" }

	};
	/// <summary>
	/// Version number raised by each SetScore and Reset, starting at 0.
	/// </summary>
	int changeCounter = 0;

	void OnEnable()
	{
		// Loads only with nz or NZ set, and needs an object tagged Player, since its name is read
		// directly.
		if (nz || NZ)
		{

			string carname = GameObject.FindGameObjectWithTag("Player").name;

			kills = GameObject.FindGameObjectsWithTag("Kills");

			for (int i = 0; i < kills.Length; i++)
			{

				Destroy(kills [i]);
			}

			// Example: with championshipnumber 2, a car named 581 reads key
			// ChampionshipPoints-2-581, which defaults to 0 when never saved.
			string prefix = "ChampionshipPoints-" + PlayerPrefs.GetInt ("championshipnumber") + "-";

            string playerName = getDriversFullName(carname);

            int playerPoints = PlayerPrefs.GetInt(prefix + carname, 0);
            SetScore(playerName, "kills", playerPoints);

            // AI cars are visited in hierarchy sibling order. Two cars with unknown names both map
            // to Unknown Driver, so the later one overwrites the earlier score.
            var AIcars = GameObject.FindGameObjectsWithTag("AICar").OrderBy(g => g.transform.GetSiblingIndex());
            foreach (var AIcar in AIcars)
            {

                carname = AIcar.name;

                playerName = getDriversFullName(carname);
                playerPoints = PlayerPrefs.GetInt(prefix + carname, 0);
                SetScore(playerName, "kills", playerPoints);
            }
		}
    }

    /// <summary>
    /// Call after scores are loaded: stores each car's 1-based rank by kills under
    /// ChampionshipPosition-number-carname, or -1 when its driver name has no entry.
    /// </summary>
    public void SavePlayerPoints()
    {
        string carname = GameObject.FindGameObjectWithTag("Player").name;

        var prefix = "ChampionshipPosition-" + PlayerPrefs.GetInt("championshipnumber") + "-";
        string playerName = getDriversFullName(carname);
        int position = GetPlayerPosition(playerName, "kills");
        PlayerPrefs.SetInt(prefix + carname, position);

        var AIcars = GameObject.FindGameObjectsWithTag("AICar").OrderBy(g => g.transform.GetSiblingIndex());
        foreach (var AIcar in AIcars)
        {
            carname = AIcar.name;
            playerName = getDriversFullName(carname);
            position = GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt(prefix + carname, position);
        }
    }

    /// <summary>
    /// Falls back to Unknown Driver. When both nz and NZ are set the NZ table is checked last, so
    /// it wins for a key both hold, such as 3.
    /// </summary>
    string getDriversFullName(string carName)
    {
        string name = "Unknown Driver";
        string found;

        if (nz && nzDriversName.TryGetValue(carName, out found))
        {
            name = found;
        }
        if (NZ && NZDriversName.TryGetValue(carName, out found))
        {
            name = found;
        }

        return name;
    }

	// Update is called once per frame
	void Update () 
    {
        // Written every frame, so inspector edits to the score fields show up at once; driver and
        // f1 can both be on, filling both name sets.
        if (driver)
        {
            SetScore("Race Driver", "kills", playerchampionshipscore);
            SetScore("Driver 15", "kills", car15championshipscore);
            SetScore("Driver 14", "kills", car14championshipscore);
            SetScore("Driver 13", "kills", car13championshipscore);
            SetScore("Driver 12", "kills", car12championshipscore);
            SetScore("Driver 11", "kills", car11championshipscore);
            SetScore("Driver 10", "kills", car10championshipscore);
            SetScore("Driver 9", "kills", car9championshipscore);
            SetScore("Driver 8", "kills", car8championshipscore);
            SetScore("Driver 7", "kills", car7championshipscore);
            SetScore("Driver 6", "kills", car6championshipscore);
            SetScore("Driver 5", "kills", car5championshipscore);
            SetScore("Driver 4", "kills", car4championshipscore);
            SetScore("Driver 3", "kills", car3championshipscore);
            SetScore("Driver 2", "kills", car2championshipscore);
            SetScore("Driver 1", "kills", car1championshipscore);
        }
            
        if (f1)
        {
            SetScore("323 Race Driver", "kills", playerchampionshipscore);
            SetScore("318 Vaughn Tamworth", "kills", car15championshipscore);
            SetScore("515 Wendel Umber Jnr", "kills", car14championshipscore);
            SetScore("16  Xavi Varley", "kills", car13championshipscore);
            SetScore("2   Yannick Whitlock", "kills", car12championshipscore);
            SetScore("160 Zoltan Yelland", "kills", car11championshipscore);
            SetScore("259 Yannick Zetland", "kills", car10championshipscore);
            SetScore("445 Abel Abbotsford", "kills", car9championshipscore);
            SetScore("212 Sebastian Umber", "kills", car8championshipscore);
            SetScore("337 Bram Blackmore", "kills", car7championshipscore);
            SetScore("25  Caspian Whitlock", "kills", car6championshipscore);
            SetScore("14  Dermot Cresswell", "kills", car5championshipscore);
            SetScore("207 Emrys Drayford", "kills", car4championshipscore);
            SetScore("326 Lorne Eastleigh", "kills", car3championshipscore);
            SetScore("134 Fenwick Foxley", "kills", car2championshipscore);
            SetScore("444 Hadley Gresham", "kills", car1championshipscore);
        }

        // Logs the score under the name testplayer18 each frame, which reads 0 while no such entry
        // exists.
        Debug.Log (GetScore ("testplayer18", "kills"));
    }

    /// <summary>
    /// Creates the table on first use; every method that reads or writes the table calls this
    /// first, so none of them sees null.
    /// </summary>
    void Init()
    {
        if (playerScores != null)
        {
            return;
        }
        
        playerScores = new Dictionary<string, Dictionary<string, float>>();
    }

    /// <summary>
    /// Drops every score at once, and raising changeCounter lets a display notice the emptied
    /// table.
    /// </summary>
    public void Reset()
    {
        changeCounter++;
        playerScores = null;
    }


    /** whenever we change any score, the version number will go up so that we can update the component that
     * displays the scoreboard whenever anythiung changes
     */
    public float GetScore(string username, string scoreType)
    {
        Init();

        // A missing driver or score type both read as 0, so here an absent entry cannot be told
        // apart from a zero score.
        if (!playerScores.ContainsKey(username))
        {
            return 0;
        }

        if (!playerScores[username].ContainsKey(scoreType))
        {
            return 0;
        }
        return playerScores[username][scoreType];
    }

    public void SetScore(string username, string scoreType, float value)
    {
        Init();
        // Logs a warning on every call, which with driver or f1 set means sixteen warnings per
        // frame.
        Debug.LogWarning(string.Format("Set Score for: user: {0} , scoreType: {1}, Value: {2}", username, scoreType, value));
        changeCounter++;
        if (!playerScores.ContainsKey(username))
        {
            playerScores[username] = new Dictionary<string, float>();
        }

        playerScores[username][scoreType] = value;
    }

    /// <summary>
    /// Adds to the current value, treating an absent entry as 0: a score of 5 changed by 3 becomes
    /// 8, and changed by -3 becomes 2.
    /// </summary>
    public void ChangeScore(string username, string scoreType, float amount)
    {
        Init(); //We don't actually need to call this, because setScore() already calls it
        
        float currentScore = GetScore(username, scoreType);
        SetScore(username, scoreType, currentScore + amount);
    }

	/// <summary>
	/// Lists names in the dictionary's own enumeration order, unsorted.
	/// </summary>
	public string[] GetPlayerNames()
	{
		Init();
		return playerScores.Keys.ToArray();
    }

    public string[] GetPlayerNames(string sortingScoreType)
    {
        Init();
        return playerScores.Keys.OrderByDescending(n => GetScore(n, sortingScoreType)).ToArray(); //This documentation requires System.Linq; which if you look at the top of this script we have called. This method essentially takes in the Dictionary of players and re-arranges int descending order by using a specified method for Linq
    }

    public int GetChangeCounter()
    {
        return changeCounter;
    }

    /// <summary>
    /// Returns a 1-based rank in descending score order, or -1 if the name has no entry.
    /// OrderByDescending keeps equal scores in enumeration order: with A=10, B=25 and C=10, and A
    /// enumerated before C, B is 1, A is 2 and C is 3.
    /// </summary>
    public int GetPlayerPosition(string username, string sortingScoreType)
    {
        Init();
        int position = 0;

        foreach (var player in playerScores.Keys.OrderByDescending(n => GetScore(n, sortingScoreType)))
        {
            position++;
            if (username == player)
            {
                return position;
            }
        }
        return -1;
    }

    /// <summary>
    /// True only when the player's name ranks first by kills, so an absent name (-1) gives false;
    /// with both flags set the f1 name is used.
    /// </summary>
    public bool hasWonChampionship()
    {
        string playerName = string.Empty;
        if (driver)
        {
            playerName = "Race Driver";
        }
        
        if (f1)
        {
            playerName = "323 Race Driver";
        }

        int position = GetPlayerPosition(playerName, "kills");
        
        if (position == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}					
