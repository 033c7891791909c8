/*
 * Start loads saved progress from PlayerPrefs: the result value for each event, the current
 * championship and its race counter, and a championflag that picks which single banner to show. It
 * then starts RaceNumber, which reads the race counter again 0.2 seconds later. For championship 4
 * race 7, or championship 3 race 10, RaceNumber marks a championship race and calls FormGrid.
 * FormGrid looks up each car's saved grid position by championship and object name, and
 * setTransformForCar moves the car onto the matching p1–p16 marker.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class CarStatsNZ : MonoBehaviour {

	public bool rw = true;
	public bool added = true;
	public int racesstartedcareer;
	/// <summary>
	/// Worked out once in Start as totalnzscore divided by racenumbernzcareer, so 450 points over 9
	/// races gives 50. The float division gives Infinity when no races are stored, or NaN when the
	/// total is also zero, instead of throwing.
	/// </summary>
	public float averagescore;
	public int playerchampionshipscore;
	/// <summary>
	/// These are grid slot markers: p1 is the spot for grid position 1, and so on up to p16 for
	/// position 16.
	/// </summary>
	public Transform p1;
	public Transform p2;
	public Transform p3;
	public Transform p4;
	public Transform p5;
	public Transform p6;
	public Transform p7;
	public Transform p8;
	public Transform p9;
	public Transform p10;
	public Transform p11;
	public Transform p12;
	public Transform p13;
	public Transform p14;
	public Transform p15;
	public Transform p16;
	public Transform playercar;
	public bool championshiprace;
	/// <summary>
	/// FormGrid finds the player by tag into a local variable of the same name, so it does not read
	/// this field.
	/// </summary>
	public GameObject player;
	public float currentpointsl;
	public float level;
	public int champposition;
	public int championshipnumber;
	public int racenumber;
	public int gridposition;
	/// <summary>
	/// Picks which single banner Start shows. 0 shows none, and each value from 1 to 12 is paired
	/// with one event value below.
	/// </summary>
	public int championflag;
	public bool champion;
	
	/// <summary>
	/// Each event value is loaded from PlayerPrefs with a default of 0. Most are compared against
	/// 1, but nzchampp is compared against 1, 2 or 3 to choose between onenzflag, twonzflag and
	/// threenzflag.
	/// </summary>
	public int northp;
	public int southp;
	public int nzgpp;
	public int bosp;
	public int invitationp;
	public int nzminipointsp;
	public int nationalpointsp;
	public int nzminichampp;
	public int nationalchampp;
	public int nzchampp;
	
	public GameObject flags;
	public GameObject northflag;
	public GameObject southflag;
	public GameObject nzgpflag;
	public GameObject bosflag;
	public GameObject invitationflag;
	public GameObject nzminipointsflag;
	public GameObject nzminichampflag;
	public GameObject nationalpointsflag;
	public GameObject nationalchampflag;
	public GameObject onenzflag;
	public GameObject twonzflag;
	public GameObject threenzflag;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		northp = PlayerPrefs.GetInt("currentnorth", 0);
		southp = PlayerPrefs.GetInt("currentsouth", 0);
		nzgpp = PlayerPrefs.GetInt("currentnzgp", 0);
		bosp = PlayerPrefs.GetInt("currentnzbos", 0);
		invitationp = PlayerPrefs.GetInt("currentinvitation", 0);
		nzminipointsp = PlayerPrefs.GetInt("currentnzminipoints", 0);
		nzminichampp = PlayerPrefs.GetInt("currentnzminichamp", 0);
		nationalpointsp = PlayerPrefs.GetInt("currentnationalpoints", 0);
		nationalchampp = PlayerPrefs.GetInt("currentnationalchamp", 0);
		nzchampp = PlayerPrefs.GetInt("currentchamp", 0);	
		
		// Each championship keeps its own race counter under racenumbernz plus its number. A
		// championship number outside 1–10 leaves racenumber at 0.
		championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);
		
		if(championshipnumber==1)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz1", 0);
		}
		
		if(championshipnumber==2)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz2", 0);	
		}
		
		if(championshipnumber==3)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz3", 0);	
		}
		
		if(championshipnumber==4)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz4", 0);	
		}
		
		if(championshipnumber==5)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz5", 0);	
		}
		
		if(championshipnumber==6)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz6", 0);	
		}
		
		if(championshipnumber==7)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz7", 0);	
		}
		
		if(championshipnumber==8)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz8", 0);	
		}
		
		if(championshipnumber==9)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz9", 0);	
		}
		
		if(championshipnumber==10)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz10", 0);	
		}
		
		championflag = PlayerPrefs.GetInt("championflag", 0);
		
		//set active
		if(championflag>0)
		{
			// flags is switched on for any positive championflag, whether or not one of the
			// specific conditions below also matches.
			flags.SetActive(true);
		}
		
		// A banner needs both the flag id and its event value to agree. For example, championflag
		// 11 shows twonzflag only when nzchampp is 2.
		if(championflag==1&&northp==1)
		{
			northflag.SetActive(true);
		}
		
		if(championflag==2&&southp==1)
		{
			southflag.SetActive(true);
		}
		
		if(championflag==3&&nzgpp==1)
		{
			nzgpflag.SetActive(true);
		}

		if(championflag==4&&bosp==1)
		{
			bosflag.SetActive(true);
		}

		if(championflag==5&&invitationp==1)
		{
			invitationflag.SetActive(true);
		}

		if(championflag==6&&nzminipointsp==1)
		{
			nzminipointsflag.SetActive(true);
		}

		if(championflag==7&&nzminichampp==1)
		{
			nzminichampflag.SetActive(true);
		}

		if(championflag==8&&nationalpointsp==1)
		{
			nationalpointsflag.SetActive(true);
		}

		if(championflag==9&&nationalchampp==1)
		{
			nationalchampflag.SetActive(true);
		}
		
		if(championflag==10&&nzchampp==1)
		{
			onenzflag.SetActive(true);
		}
		
		if(championflag==11&&nzchampp==2)
		{
			twonzflag.SetActive(true);
		}
		
		if(championflag==12&&nzchampp==3)
		{
			threenzflag.SetActive(true);
		}

		// The coroutine first resumes 0.2 seconds later, so the fields set below are already
		// filled in before it reads them.
		StartCoroutine(RaceNumber());
		
		// This reads the same key as above, so the value is the same.
		championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);
		level = PlayerPrefs.GetFloat("level", 0);
		currentpointsl = PlayerPrefs.GetFloat("totalnzscore", 0);
		racesstartedcareer = PlayerPrefs.GetInt("racenumbernzcareer", 0);
		averagescore = currentpointsl/racesstartedcareer;
	
	}

    

IEnumerator RaceNumber()
    {
		
		// Reading the race counter again after the delay picks up any value written to PlayerPrefs
		// since Start; the lookup that follows repeats the one in Start.
		yield return new WaitForSeconds (0.2f);
		
		if(championshipnumber==1)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz1", 0);
		}
		
		if(championshipnumber==2)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz2", 0);	
		}
		
		if(championshipnumber==3)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz3", 0);	
		}
		
		if(championshipnumber==4)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz4", 0);	
		}
		
		if(championshipnumber==5)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz5", 0);	
		}
		
		if(championshipnumber==6)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz6", 0);	
		}
		
		if(championshipnumber==7)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz7", 0);	
		}
		
		if(championshipnumber==8)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz8", 0);	
		}
		
		if(championshipnumber==9)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz9", 0);	
		}
		
		if(championshipnumber==10)
		{
			racenumber = PlayerPrefs.GetInt("racenumbernz10", 0);	
		}
		
		// Only these two cases lead to a grid being formed. Nothing here sets championshiprace
		// back to false, so it stays true for this object.
		if(championshipnumber==4&&racenumber==7)
		{
			championshiprace = true;
		}
		
		if(championshipnumber==3&&racenumber==10)
		{
			championshiprace = true;
		}

		if (championshiprace) 
		{
			FormGrid();
		}
		
	}

    void FormGrid()
    {
        // Keys have the form ChampionshipPosition-<championship>-<object name>. For example, a
        // player object named Player in championship 3 reads ChampionshipPosition-3-Player. GetInt
        // without a default returns 0 for a missing key, which setTransformForCar logs as an
        // error.
        string champ = "ChampionshipPosition-"+PlayerPrefs.GetInt("championshipnumber") + "-";
        //First loop for player
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        int position = PlayerPrefs.GetInt(champ + player.name);
		
		setTransformForCar(player, position);

        //Second loop for AI
        foreach (var aiCar in GameObject.FindGameObjectsWithTag("AICar").OrderBy(g => g.transform.GetSiblingIndex()))
        {
            // AI cars are placed one by one in sibling order. Two cars with the same stored
            // position end up on the same marker.
            position = PlayerPrefs.GetInt(champ + aiCar.name);
			setTransformForCar(aiCar, position);

		}

		
    }
	
	void setTransformForCar(GameObject car, int position)
	{
		// Positions 1–16 map to markers p1–p16, and only the world position is copied, not the
		// rotation. Any other value, including 0 from a missing key, logs a message and leaves the
		// car where it is.
		switch (position)
		{
            case 1:
				car.transform.position = p1.transform.position;
		        break;
            case 2:
				car.transform.position = p2.transform.position;
		        break;
            case 3:
				car.transform.position = p3.transform.position;
		        break;
            case 4:
				car.transform.position = p4.transform.position;
		        break;
            case 5:
				car.transform.position = p5.transform.position;
		        break;
            case 6:
				car.transform.position = p6.transform.position;
		        break;
            case 7:
				car.transform.position = p7.transform.position;
		        break;
            case 8:
				car.transform.position = p8.transform.position;
		        break;
            case 9:
				car.transform.position = p9.transform.position;
		        break;
            case 10:
				car.transform.position = p10.transform.position;
		        break;
            case 11:
				car.transform.position = p11.transform.position;
		        break;
            case 12:
				car.transform.position = p12.transform.position;
		        break;
            case 13:
				car.transform.position = p13.transform.position;
		        break;
            case 14:
				car.transform.position = p14.transform.position;
		        break;
            case 15:
				car.transform.position = p15.transform.position;
		        break;
            case 16:
				car.transform.position = p16.transform.position;
		        break;
            default:
                Debug.Log("Error With Transform ...");
                break;
        }
	}
	



}
