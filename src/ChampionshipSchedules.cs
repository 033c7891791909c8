/*
 * Runs the results screen shown after a championship race. Start reads the active championship
 * number and that championship's race counter from PlayerPrefs, and rolls a track number from 1 to
 * 8. Update then sets the result panels on every frame. When the counter reaches a championship's
 * final value, Update calls ChampionshipFinishCheck, which writes points, finishing position and
 * win flags back to PlayerPrefs. NextRace reads the same two fields to decide whether to return to
 * the main menu, reload the open scene or hand off to loadRandomTrack, and other scenes share all
 * of this state only through numbered PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;

    public class ChampionshipSchedules : MonoBehaviour
    {
    public Text message;
    public Text messageblk;
    public Text continuemessage;
    /// <summary>
    /// Active championship, 1 to 8, read in Start; 0 makes Update show the Race Over screen instead
    /// of the championship buttons.
    /// </summary>
    public int championshipnumber;
    /// <summary>
    /// Race counter of the active championship; Update and NextRace compare it with each
    /// championship's final value, for example 3 for championships 1, 2, 5 and 8, and 6 for
    /// championships 6 and 7.
    /// </summary>
    public int racenumbernz;
    public GameObject positionbox;
    public GameObject mainmenu;
    public GameObject championshiptable;
    public GameObject nextrace;
	public GameObject restart;
	public GameObject damage;
	public GameObject title;
	public GameObject race;
	public GameObject of;
	public GameObject total;
	public int Points;
	/// <summary>
	/// Finishing position saved under the ChampPos key of the active championship; it comes from
	/// the same lookup as the local position in ChampionshipFinishCheck.
	/// </summary>
	public int PIC;
	public int n323;
	public int n698;
	private ScoreManager scoreManager;
	/// <summary>
	/// One-shot guard so nzchampion rises at most once per instance, even though
	/// ChampionshipFinishCheck runs on every frame while a final count holds.
	/// </summary>
	public bool addchamp = true;
	/// <summary>
	/// Same one-shot guard for the titles counter.
	/// </summary>
	public bool titlebool = true;
	public int track;
	/// <summary>
	/// Rolled once in Start; NextRace copies it into track for championships 3 and 4.
	/// </summary>
	public int random;
	public int nzchampion;
	public int titles;
	/// <summary>
	/// Read from the level preference and truncated into levelnum, which a win stores under the
	/// Champ keys; for example 2.7 gives 2.
	/// </summary>
	public float level;
	public int levelnum;
	public bool test;

	void Start()
	{
		nzchampion = PlayerPrefs.GetInt ("nzchampion", 0);
		titles = PlayerPrefs.GetInt ("titles", 0);
		// The integer overload excludes the upper bound, so the result is 1 to 8, matching the
		// eight cases in loadRandomTrack.
		random = Random.Range (1, 9);
		level = PlayerPrefs.GetFloat ("level", 0);
		levelnum = (int)level;
		// Each championship keeps its own counter key, racenumbernz1 to racenumbernz8; any other
		// championship number leaves racenumbernz at its Inspector value.
		championshipnumber = PlayerPrefs.GetInt ("championshipnumber", 0);
		if (championshipnumber == 1)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz1", 0);
		}
		if (championshipnumber == 2)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz2", 0);
		}
		if (championshipnumber == 3)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz3", 0);
		}
		if (championshipnumber == 4)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz4", 0);
		}
		if (championshipnumber == 5)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz5", 0);
		}
		if (championshipnumber == 6)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz6", 0);
		}
		if (championshipnumber == 7)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz7", 0);
		}
		if (championshipnumber == 8)
		{
			racenumbernz = PlayerPrefs.GetInt ("racenumbernz8", 0);
		}
	}
	void Update()
	{
		// Runs every frame, so these panels and texts are set again on each frame rather than
		// once.
		if (championshipnumber == 0)
		{
			//Game Over
			continuemessage.text = "Race Over";
			title.SetActive(false);
			race.SetActive(false);
			of.SetActive(false);
			total.SetActive(false);
			damage.SetActive(false);
			championshiptable.SetActive(true);
			mainmenu.SetActive(true);
			positionbox.SetActive(false);
			restart.SetActive(true);
			message.text="Race Over";
            messageblk.text = "Race Over";


		}
		// Any championship shows the table, the menu and the next race button; the blocks below
		// add the completion texts when a final count is reached.
		if (championshipnumber > 0)
		{
			damage.SetActive(false);
			championshiptable.SetActive(true);
			mainmenu.SetActive(true);
		    nextrace.SetActive(true);
			
		}
		// Finish Championship if user has finished the championship
		if (championshipnumber == 1 && racenumbernz ==3)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="North Championship Completed";
            messageblk.text = "North Championship Completed";
			PlayerPrefs.SetInt ("northp", 1);
			PlayerPrefs.SetInt ("Champquit1", 1);
		}	
		// Finish Championship if user has finished the championship
		if (championshipnumber == 2 && racenumbernz ==3)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="South Championship Completed";
            messageblk.text = "South Championship Completed";
			PlayerPrefs.SetInt ("southp", 1);
			PlayerPrefs.SetInt ("Champquit2", 1);
		}
		// Championships 3 and 4 have two stages: a points stage at count 9 or 6, whose button
		// reads Champ Race and which sets no Champquit or completion flag, followed by a
		// championship race one count later.
		if (championshipnumber == 3 && racenumbernz ==9)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text="Champ Race";
			message.text="National Tour Points Completed";
            messageblk.text = "National Tour Points Completed";
		}
		if (championshipnumber == 3 && racenumbernz ==10)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="National Tour Championship Completed";
            messageblk.text = "National Tour Championship Completed";
			PlayerPrefs.SetInt ("nationalp", 1);
			PlayerPrefs.SetInt ("Champquit3", 1);
		}
		if (championshipnumber == 4 && racenumbernz ==6)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text="Champ Race";
			message.text="NZ Mini Points Completed";
            messageblk.text = "NZ Mini Points Completed";
		}
		if (championshipnumber == 4 && racenumbernz ==7)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="NZ Mini Championship Race Completed";
            messageblk.text = "NZ Mini Championship Race Completed";
			PlayerPrefs.SetInt ("nzminip", 1);
			PlayerPrefs.SetInt ("Champquit4", 1);
		}
		if (championshipnumber == 5 && racenumbernz ==3)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="NZ Grand Prix Completed";
            messageblk.text = "NZ Grand Prix Completed";
			PlayerPrefs.SetInt ("nzgrandprixp", 1);
			PlayerPrefs.SetInt ("Champquit5", 1);
		}
		if (championshipnumber == 6 && racenumbernz ==6)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="World Invitation Completed";
            messageblk.text = "World Invitation Completed";
			PlayerPrefs.SetInt ("invitationp", 1);
			PlayerPrefs.SetInt ("Champquit6", 1);
		}
		if (championshipnumber == 7 && racenumbernz ==6)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="New Zealand Championship Completed";
            messageblk.text = "New Zealand Championship Completed";
			PlayerPrefs.SetInt ("nzchampp", 1);
			PlayerPrefs.SetInt ("Champquit7", 1);
		}
		if (championshipnumber == 8 && racenumbernz ==3)
		{
			ChampionshipFinishCheck("323 Race Driver");
			positionbox.SetActive(false);
			continuemessage.text = "Continue";
			message.text="Battle Of Stocks Completed";
            messageblk.text = "Battle Of Stocks Completed";
			PlayerPrefs.SetInt ("battlep", 1);
			PlayerPrefs.SetInt ("Champquit8", 1);
		}

	}

	/// <summary>
	/// Saves ScoreManager points, copies this championship's human-car points to a temp key and its
	/// position to a ChampPos key, then writes win or loss flags. Update only calls it at a final
	/// count, so the racenumbernz checks below match one of those values.
	/// </summary>
	private void ChampionshipFinishCheck(string playerName)
	{
		// Looked up again on each call, so a ScoreManager must be present in the scene whenever a
		// final count is reached.
		scoreManager = FindObjectOfType<ScoreManager>();
		scoreManager.SavePlayerPoints();
		if (championshipnumber == 1 ) 
		{
			// For example, championship 3 copies ChampionshipPoints-3-HumanCar into
			// ChampionshipPoints3temp.
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-1-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints1temp", Points);
		}
		if (championshipnumber == 2  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-2-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints2temp", Points);
		}
		if (championshipnumber == 3  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-3-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints3temp", Points);
		}
		if (championshipnumber == 4  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-4-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints4temp", Points);
		}
		if (championshipnumber == 5  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-5-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints5temp", Points);
		}
		if (championshipnumber == 6  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-6-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints6temp", Points);
		}
		if (championshipnumber == 7  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-7-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints7temp", Points);
		}
		if (championshipnumber == 8  ) 
		{
			Points = PlayerPrefs.GetInt ("ChampionshipPoints-8-HumanCar");
			PlayerPrefs.SetInt ("ChampionshipPoints8temp", Points);
		}
     // position drives every branch below; PIC repeats the same call only so the value can be
     // stored under the numbered ChampPos key.
     var position = scoreManager.GetPlayerPosition(playerName, "kills");
	if (championshipnumber == 1  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos1", PIC);
		}
		if (championshipnumber == 2  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos2", PIC);
		}
		if (championshipnumber == 3  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos3", PIC);
		}
		if (championshipnumber == 4  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos4", PIC);
		}
		if (championshipnumber == 5  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos5", PIC);
		}
		if (championshipnumber == 6  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos6", PIC);
		}
		if (championshipnumber == 7  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos7", PIC);
		}
		if (championshipnumber == 8  ) 
		{
         PIC = scoreManager.GetPlayerPosition(playerName, "kills");
		PlayerPrefs.SetInt ("ChampPos8", PIC);
		}

     // A top-three place only has an effect in championship 7: its final race stores the place in
     // currentchamp, and a first place adds one to nzchampion once.
     if ((position == 1) || (position == 2) || (position == 3) ) 
		{
		if (championshipnumber == 7 && racenumbernz ==6)
		{
			PlayerPrefs.SetInt ("currentchamp", position);
		}

		if ((position == 1) && addchamp==true && championshipnumber == 7)
			{
				nzchampion = nzchampion + 1;
				PlayerPrefs.SetInt ("nzchampion", nzchampion);
				addchamp = false;
			}
		}

    // Any place worse than first clears the win value and the current flag of the stage just
    // finished; championship 7 has no entry here. A position of 0 or below matches neither this
    // block nor the first-place block, so it only reaches the log.
    if (position > 1) 
		{
		if (championshipnumber == 1 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ1", 0);
			PlayerPrefs.SetInt ("currentnorth", 0);
		}
		if (championshipnumber == 2 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ2", 0);
			PlayerPrefs.SetInt ("currentsouth", 0);
		}
		if (championshipnumber == 3 && racenumbernz ==9)
		{
			PlayerPrefs.SetInt ("currentnationalpoints", 0);
			PlayerPrefs.SetInt ("nationalpoints", 0);
		}
		if (championshipnumber == 3 && racenumbernz ==10)
		{
			PlayerPrefs.SetInt ("Champ3", 0);
			PlayerPrefs.SetInt ("currentnationalchamp", 0);
		}
		if (championshipnumber == 4 && racenumbernz ==6)
		{
			PlayerPrefs.SetInt ("currentnzminipoints", 0);
			PlayerPrefs.SetInt ("minipoints", 0);
		}
		if (championshipnumber == 4 && racenumbernz ==7)
		{
			PlayerPrefs.SetInt ("Champ4", 0);
			PlayerPrefs.SetInt ("currentnzminichamp", 0);
		}
		if (championshipnumber == 5 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ5", 0);
			PlayerPrefs.SetInt ("currentnzgp", 0);
		}
		if (championshipnumber == 6 && racenumbernz ==6)
		{
			PlayerPrefs.SetInt ("Champ6", 0);
			PlayerPrefs.SetInt ("currentinvitation", 0);
		}
		if (championshipnumber == 8 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ8", 0);
			PlayerPrefs.SetInt ("currentnzbos", 0);
		}
		}
		// A win stores levelnum as the win value and sets the current flag to 1; for example,
		// level 3.0 at the end of championship 1 writes 3 to Champ1. The points stages write
		// nationalpoints and minipoints instead of a Champ key.
		if (position == 1) 
		{
		if (championshipnumber == 1 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ1", levelnum);
			PlayerPrefs.SetInt ("currentnorth", 1);
		}
		if (championshipnumber == 2 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ2", levelnum);
			PlayerPrefs.SetInt ("currentsouth", 1);
		}
		if (championshipnumber == 3 && racenumbernz ==9)
		{
			PlayerPrefs.SetInt ("currentnationalpoints", 1);
			PlayerPrefs.SetInt ("nationalpoints", levelnum);
		}
		if (championshipnumber == 3 && racenumbernz ==10)
		{
			PlayerPrefs.SetInt ("Champ3", levelnum);
			PlayerPrefs.SetInt ("currentnationalchamp", 1);
		}
		if (championshipnumber == 4 && racenumbernz ==6)
		{
			PlayerPrefs.SetInt ("minipoints", levelnum);
			PlayerPrefs.SetInt ("currentnzminipoints", 1);
		}
		if (championshipnumber == 4 && racenumbernz ==7)
		{
			PlayerPrefs.SetInt ("Champ4", levelnum);
			PlayerPrefs.SetInt ("currentnzminichamp", 1);
		}
		if (championshipnumber == 5 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ5", levelnum);
			PlayerPrefs.SetInt ("currentnzgp", 1);
		}
		if (championshipnumber == 6 && racenumbernz ==6)
		{
			PlayerPrefs.SetInt ("Champ6", levelnum);
			PlayerPrefs.SetInt ("currentinvitation", 1);
		}
		if (championshipnumber == 8 && racenumbernz ==3)
		{
			PlayerPrefs.SetInt ("Champ8", levelnum);
			PlayerPrefs.SetInt ("currentnzbos", 1);
		}

		// titles rises once per instance on any first place, including the points stages and
		// championship 7.
		if (titlebool==true)
		{
			titles = titles + 1;
			PlayerPrefs.SetInt ("titles", titles);
			titlebool=false;
		}

          
          Debug.LogWarning("You have won the championship");
      }
      else
      {
          Debug.LogWarning(string.Format("No win :-( ... You Finished in position {0}",position));
      }
  }

	/// <summary>
	/// Uses the championshipnumber and racenumbernz that Start loaded. At a final count it resets
	/// Penalty to 0 and loads NZsUnleashedMainMenu; otherwise championships 1, 2, 5, 6, 7 and 8
	/// reload the open scene, and championships 3 and 4 load a random track.
	/// </summary>
	public void NextRace()
	{
		if (championshipnumber == 1) {
			if (championshipnumber == 1 && racenumbernz ==3)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				// Reloading the open scene creates this component again, so Start reads the
				// counters from PlayerPrefs once more.
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (championshipnumber == 2) {
			if (championshipnumber == 2 && racenumbernz ==3)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		// At count 9 the final flag is set, and because the next check is a separate if, its else
		// branch still loads a random track; only count 10 returns to the menu.
		if (championshipnumber == 3) {
			if (championshipnumber == 3 && racenumbernz ==9)
			{
				PlayerPrefs.SetInt ("final", 1);
			}
			if (championshipnumber == 3 && racenumbernz ==10)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				// track takes the value rolled in Start, so repeated calls within one scene load
				// the same track.
				track=random;
				loadRandomTrack();
			}
		}
		if (championshipnumber == 4)
		{
			if (championshipnumber == 4 && racenumbernz ==6)
			{
				PlayerPrefs.SetInt ("final", 1);
			}
			 // As with championship 3, count 6 falls into this else branch and loads a random
			 // track; count 7 writes final again after requesting the menu.
			 if (championshipnumber == 4 && racenumbernz ==7)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
				PlayerPrefs.SetInt ("final", 1);
			}
			else
			{
				track=random;
				loadRandomTrack();
			}
		}
		if (championshipnumber == 5) {
			if (championshipnumber == 5 && racenumbernz ==3)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (championshipnumber == 6) {
			if (championshipnumber == 6 && racenumbernz ==6)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (championshipnumber == 7) {
			if (championshipnumber == 7 && racenumbernz ==6)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		if (championshipnumber == 8) {
			if (championshipnumber == 8 && racenumbernz ==3)
			{
				PlayerPrefs.SetInt ("Penalty", 0);
				Application.LoadLevel ("NZsUnleashedMainMenu");
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}
	/// <summary>
	/// Maps track 1 to 8 onto eight scene names; there is no default case, so any other value loads
	/// nothing.
	/// </summary>
	void loadRandomTrack()
	{
		switch(track)
		{
			
		case 1:	Application.LoadLevel("NZMeeanee");
			break;
			
		case 2: Application.LoadLevel("NZPalmerston");
			break;
			
		case 3:	Application.LoadLevel("NZStratford");
			break;

		case 4: Application.LoadLevel("NZWanganui");
			break;

		case 5: Application.LoadLevel("NZHuntly");
			break;

		case 6: Application.LoadLevel("NZrotura");
			break;

		case 7: Application.LoadLevel("NZwoodford");
			break;

		case 8: Application.LoadLevel("NZnelson");
			break;
		}
		
	}


    }
