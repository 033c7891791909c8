using UnityEngine;
using UnityEngine.UI;  // Trigger the UI class

/// <summary>
/// Drives the end-of-race screen for championships 0 to 12, where 0 means a single race.
/// Championship state lives in PlayerPrefs, so each scene load starts from the saved values in
/// Start.
/// </summary>
public class ChampionshipSchedulesSaNZs : MonoBehaviour
{
    //Used to display a message on screen to show the season has ended
    public Text message;
    public Text messageblk;
    public Text continuemessage;
    //an integer used for the championshipnumber, the current number of races in each championship that have been completed, 
    //and, the class of the car currently being driven
    public int championshipnumber, racenumber, raceclass;
    //The gameobject used to store the graphics containing the player position (1st, 2nd, 3rd)
    public GameObject positionbox;
    //The gameobject that displays the main menu option to return to the main menu
    public GameObject mainmenu;
    public GameObject championshiptable, nextrace, restart, damage, title, race, of, total;
    public int Points;
    public int PIC;
    public int n323, n698;
    private ScoreManager scoreManager;
    public GameObject gold, british, orc, irish, scottish, national;
    public bool NZchampionship;
    public int random;
    public int track;
    public float level;
    public int levelnum;

    void Start ()
    {
        //activate the graphic that contains the player position on screen during races.
        positionbox.SetActive(true);

        // The level is stored as a float and truncated here, so a saved 2.9 gives levelnum 2. It
        // is what the first four championships record as their title value.
        level = PlayerPrefs.GetFloat("level");
        levelnum = (int)level;
        // Random.Range with ints excludes the upper bound, so this yields 1 to 12, which matches
        // the cases in loadChampionshipTrack. Raising the 13 would send the draw into the default
        // branch.
        random = Random.Range(1, 13);
        //get the current championship number and the number of races completed in that championship.
        championshipnumber = PlayerPrefs.GetInt("championshipnumber");

        // Each championship keeps its own round counter under its own key. A championshipnumber
        // outside 1 to 12 leaves racenumber at 0.
        if (championshipnumber == 1)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ1");
        }

        if (championshipnumber == 2)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ2");
        }

        if (championshipnumber == 3)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ3");
        }

        if (championshipnumber == 4)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ4");
        }

        if (championshipnumber == 5)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ5");
        }    

        if (championshipnumber == 6)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ6");
        }

        if (championshipnumber == 7)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ7");
        }

        if (championshipnumber == 8)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ8");
        }

        if (championshipnumber == 9)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ9");
        }

        if (championshipnumber == 10)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ10");
        }

        if (championshipnumber == 11)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ11");
        }

        if (championshipnumber == 12)
        {
            racenumber = PlayerPrefs.GetInt("racenumberNZ12");
        }

        //get the current car class while we are at it
        raceclass = PlayerPrefs.GetInt("raceclass");

        // Only championship 5 sets this flag. Every other number leaves it false.
        if (championshipnumber == 5)
        {
            NZchampionship = true;
        }
    }

    /// <summary>
    /// This runs every frame, so the finish branches below rewrite PlayerPrefs and call
    /// ChampionshipFinishCheck repeatedly for as long as the scene stays open. Their writes must
    /// stay idempotent, with the same key getting the same value each time.
    /// </summary>
    private void Update()
    {
            //if no championship is running, the single race is over.
            if (championshipnumber == 0)
            {
                continuemessage.text = "Race Over";
                title.SetActive(false);
                race.SetActive(false);
                of.SetActive(false);
                total.SetActive(false);
                damage.SetActive(false);
                championshiptable.SetActive(true);
                mainmenu.SetActive(true);
                positionbox.SetActive(false);
            this.restart.SetActive(true);

            this.message.text = "Race Over"; //Provide a message to the player to show that the race is over
            this.messageblk.text = "Race Over"; //Provide a message to the player to show that the race is over
        }
            //during a championship, show the championship table and the next race option.
            if (championshipnumber > 0)
            {
                damage.SetActive(false);
                championshiptable.SetActive(true);
                mainmenu.SetActive(true);
                nextrace.SetActive(true);
            }

            //IF the championship is the Midland Championship and we have completed 6 rounds
            if (championshipnumber == 1 && racenumber == 6)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                continuemessage.text = "Continue";
                this.message.text = "Midland Championship Completed"; //Provide a message to the player to show that the season is over
                this.messageblk.text = "Midland Championship Completed"; //Provide a message to the player to show that the season is over
            // The Champquit and the p-suffixed flags are set only on the frame the final round is
            // reached. They are never cleared anywhere in this class.
            PlayerPrefs.SetInt("Champquit1", 1);
            PlayerPrefs.SetInt("midlandsp", 1);
            }
            //IF the championship is the East Championship and we have completed 9 rounds
            if (championshipnumber == 2 && racenumber == 9)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "East Championship Completed"; //Provide a message to the player to show that the season is over
                this.messageblk.text = "East Championship Completed"; //Provide a message to the player to show that the season is over
            PlayerPrefs.SetInt("Champquit2", 1);
            PlayerPrefs.SetInt("eastp", 1);
        }
        //IF the championship is the Long Haul Championship and we have completed 9 rounds
        if (championshipnumber == 3 && racenumber == 9)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "Long Haul Championship Completed"; //Provide a message to the player to show that the season is over
                this.messageblk.text = "Long Haul Championship Completed"; //Provide a message to the player to show that the season is over
            PlayerPrefs.SetInt("Champquit3", 1);
            PlayerPrefs.SetInt("longhaulp", 1);
        }
        //IF the championship is the South Championship and we have completed 8 rounds
        if (championshipnumber == 4 && racenumber == 8)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "South Championship Completed"; //Provide a message to the player to show that the season is over
                this.messageblk.text = "South Championship Completed"; //Provide a message to the player to show that the season is over
            PlayerPrefs.SetInt("Champquit4", 1);
            PlayerPrefs.SetInt("southp", 1);
        }
            //IF the championship is the Tarmac Championship and we have completed 7 rounds
            if (championshipnumber == 5 && racenumber == 7)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                continuemessage.text = "Continue";
                this.message.text = "Tarmac Championship Completed"; //Provide a message to the player to show that the season is over
                this.messageblk.text = "Tarmac Championship Completed"; //Provide a message to the player to show that the season is over
            PlayerPrefs.SetInt("Champquit5", 1);
            PlayerPrefs.SetInt("tarmacp", 1);
        }

            //IF the championship is the National Final and we have completed 12 rounds
            if (championshipnumber == 6 && racenumber == 12)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                continuemessage.text = "World Final";
                this.message.text = "World Final Next!"; //Provide a message to the player to show that the World Final is next
                this.messageblk.text = "World Final Next!"; //Provide a message to the player to show that the World Final is next
            PlayerPrefs.SetInt("nationalp", 1);
        }
            //IF the championship is the National Final and we have completed the World Final as round 13
            if (championshipnumber == 6 && racenumber == 13)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                mainmenu.SetActive(false);
                continuemessage.text = "Continue";
            PlayerPrefs.SetInt("Champquit6", 1);
            PlayerPrefs.SetInt("worldp", 1);
            // Clearing this flag marks the National run as no longer in progress once the final
            // round is done.
            PlayerPrefs.SetInt("nationalstarted", 0);
        }
        //IF the championship is the Orc Championship and we have completed 4 rounds
        if (championshipnumber == 7 && racenumber == 4)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "";
                this.messageblk.text = "";
            PlayerPrefs.SetInt("Champquit7", 1);
            PlayerPrefs.SetInt("orcp", 1);
        }
        //IF the championship is the British Championship and we have completed 4 rounds
        if (championshipnumber == 8 && racenumber == 4)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "";
                this.messageblk.text = "";
            PlayerPrefs.SetInt("Champquit8", 1);
            PlayerPrefs.SetInt("britishp", 1);
            // Only the British Championship clears its started flag on completion.
            PlayerPrefs.SetInt("britishstarted", 0);
        }
        //IF the championship is the Scottish Championship and we have completed 1 round
        if (championshipnumber == 9 && racenumber == 1)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "";
                this.messageblk.text = "";
            PlayerPrefs.SetInt("Champquit9", 1);
            PlayerPrefs.SetInt("scottishp", 1);
        }
        //IF the championship is the Irish Championship and we have completed 4 rounds
        if (championshipnumber == 10 && racenumber == 4)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "";
                this.messageblk.text = "";
            PlayerPrefs.SetInt("Champquit10", 1);
            PlayerPrefs.SetInt("irishp", 1);
        }
        //IF the championship is the World Final and we have completed 1 round
        if (championshipnumber == 11 && racenumber == 1)
            {
                ChampionshipFinishCheck("Race Driver");
                positionbox.SetActive(false);
                this.continuemessage.text = "Continue";
                this.message.text = "";
                this.messageblk.text = "";
            PlayerPrefs.SetInt("Champquit11", 1);
            PlayerPrefs.SetInt("worldp", 1);
        }
        
        if (championshipnumber == 12 && racenumber == 5)
        {
            ChampionshipFinishCheck("Race Driver");
            positionbox.SetActive(false);
            continuemessage.text = "Continue";
            this.message.text = "Shale Championship Completed"; //Provide a message to the player to show that the season is over
            this.messageblk.text = "Shale Championship Completed"; //Provide a message to the player to show that the season is over
            PlayerPrefs.SetInt("Champquit12", 1);
            PlayerPrefs.SetInt("shalep", 1);
        }
        // Any championship refreshes points and position every frame, including on rounds that are
        // not final. On a final round this makes ChampionshipFinishCheck run twice per frame.
        if (championshipnumber > 0)
            {
                ChampionshipFinishCheck("Race Driver");
            }
        }


    /// <summary>
    /// This function saves the championship points and position of the player
    /// and records the title if the championship has finished with the player first.
    /// </summary>

    private void ChampionshipFinishCheck(string playerName)
    {
        // FindObjectOfType searches the whole scene, and this method is called every frame, so the
        // lookup repeats each frame.
        scoreManager = GameObject.FindObjectOfType<ScoreManager>();
        // Points are saved before being read back, so the temp key gets this round's total rather
        // than last round's.
        scoreManager.SavePlayerPoints();

        if (championshipnumber == 1)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-1-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints1temp", Points);
        }
        if (championshipnumber == 2)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-2-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints2temp", Points);
        }
        if (championshipnumber == 3)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-3-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints3temp", Points);
        }
        if (championshipnumber == 4)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-4-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints4temp", Points);
        }
        if (championshipnumber == 5)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-5-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints5temp", Points);
        }
        if (championshipnumber == 6)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-6-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints6temp", Points);
        }
        if (championshipnumber == 7)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-7-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints7temp", Points);
        }
        if (championshipnumber == 8)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-8-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints8temp", Points);
        }
        if (championshipnumber == 9)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-9-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints9temp", Points);
        }
        if (championshipnumber == 10)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-10-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints10temp", Points);
        }
        if (championshipnumber == 11)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-11-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints11temp", Points);
        }
        if (championshipnumber == 12)
        {
            Points = PlayerPrefs.GetInt("ChampionshipPoints-12-playerNZ", 0);
            PlayerPrefs.SetInt("ChampionshipPoints12temp", Points);
        }
        // Placing is taken once for the title check below. PIC asks the same question again and
        // stores the answer under the championship's own key.
        int Placing = scoreManager.GetPlayerPosition(playerName, "kills");

        if (championshipnumber == 1)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos1", PIC);
        }
        if (championshipnumber == 2)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos2", PIC);
        }
        if (championshipnumber == 3)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos3", PIC);
        }
        if (championshipnumber == 4)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos4", PIC);
        }
        if (championshipnumber == 5)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos5", PIC);
        }
        if (championshipnumber == 6)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos6", PIC);
        }
        if (championshipnumber == 7)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos7", PIC);
        }
        if (championshipnumber == 8)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos8", PIC);
        }
        if (championshipnumber == 9)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos9", PIC);
        }
        if (championshipnumber == 10)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos10", PIC);
        }
        if (championshipnumber == 11)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos11", PIC);
        }
        if (championshipnumber == 12)
        {
            PIC = scoreManager.GetPlayerPosition(playerName, "kills");
            PlayerPrefs.SetInt("ChampPos12", PIC);
        }
        //if the player has finished first the championship is won!
        if (Placing == 1)
        {
            if (championshipnumber == 1 && racenumber == 6)  //New Zealand Midlands
            {
                // Championships 1 to 4 store the truncated difficulty level, while the others
                // store 1.
                PlayerPrefs.SetInt("Champ1", levelnum);//set a playerprefs that gets called when reloading the menu scene
            }
            if (championshipnumber == 2 && racenumber == 9)  //New Zealand East
            {
                PlayerPrefs.SetInt("Champ2", levelnum);//set a playerprefs that gets called when reloading the menu scene
            }
            if (championshipnumber == 3 && racenumber == 9)  //New Zealand Long Haul
            {
                PlayerPrefs.SetInt("Champ3", levelnum);//set a playerprefs that gets called when reloading the menu scene
            }
            if (championshipnumber == 4 && racenumber == 8)  //New Zealand South
            {
                PlayerPrefs.SetInt("Champ4", levelnum);//set a playerprefs that gets called when reloading the menu scene
            }            
            if (championshipnumber == 5 && racenumber == 7) //Tarmac
            {
                PlayerPrefs.SetInt("Champ5", 1);//set a playerprefs that gets called when reloading the menu scene
            }
            if (championshipnumber == 6 && racenumber == 12)
            {
                national.SetActive(true);//switch on the nametag for this player
                PlayerPrefs.SetInt("Champ6", 1);//set a playerprefs that gets called on the menu script
                PlayerPrefs.SetInt("currentnational", 1);// Set the prefs that show the player is the current national champion
            }
            // Winning round 13 of championship 6 writes Champ11, the same title key a World Final
            // can earn.
            if (championshipnumber == 6 && racenumber == 13)
            {
                gold.SetActive(true);//switch on the nametag for this player
                                     //Save the fact we have won the World Title and set the currentworld prefs to 1
                PlayerPrefs.SetInt("Champ11", 1);
                PlayerPrefs.SetInt("currentworld", 1);
            }
            if (championshipnumber == 7 && racenumber == 4)
            {
                orc.SetActive(true);//switch on the nametag for this player
                PlayerPrefs.SetInt("Champ7", 1);//Save the fact we have won the Orc Championship
                PlayerPrefs.SetInt("currentorc", 1);//mark the player as the current Orc champion
            }
            if (championshipnumber == 8 && racenumber == 4)
            {
                british.SetActive(true);//switch on the nametag for this player
                PlayerPrefs.SetInt("Champ8", 1);//Save the fact we have won the British Championship
                PlayerPrefs.SetInt("currentbritish", 1);//mark the player as the current British champion
            }
            if (championshipnumber == 9 && racenumber == 1)
            {
                scottish.SetActive(true);//switch on the nametag for this player
                PlayerPrefs.SetInt("Champ9", 1);//Save the fact we have won the Scottish Championship
                PlayerPrefs.SetInt("currentscottish", 1);//mark the player as the current Scottish champion
            }
            if (championshipnumber == 10 && racenumber == 4)
            {
                irish.SetActive(true);//switch on the nametag for this player
                PlayerPrefs.SetInt("Champ10", 1);//Save the fact we have won the Irish Championship
                PlayerPrefs.SetInt("currentirish", 1);//mark the player as the current Irish champion
            }
            if (championshipnumber == 12 && racenumber == 5)  //ShaleLands
            {
                PlayerPrefs.SetInt("Champ12", 1);//set a playerprefs that gets called when reloading the menu scene
            }
        }


    }


    /// <summary>
    /// this function is called when the player clicks the 'next round' option.
    /// we should reload the level, or select the next level scene based on the
    /// number of races.
    /// </summary>    
    public void NextRace()
    {
        // racenumber is the count of races already finished, so 1 loads the second round. A count
        // with no matching branch loads nothing.
        if (championshipnumber == 1)       //Midlands 6 races
        {
            if (racenumber == 1 || racenumber == 3 || racenumber == 5)
            {
                Application.LoadLevel("NZCov");
            }
        }
        if (championshipnumber == 1)
        {
            if (racenumber == 2 || racenumber == 4)
            {
                Application.LoadLevel("NZStoke");
            }
        }
        if (championshipnumber == 2)        //East 9 races
        {
            if (racenumber == 1 || racenumber == 4 || racenumber == 7)
            {
                Application.LoadLevel("NZLynn");
            }
        }
        if (championshipnumber == 2)
        {
            if (racenumber == 2 || racenumber == 5 || racenumber == 8)
            {
                Application.LoadLevel("NZMeeanee");
            }
        }
        if (championshipnumber == 2)
        {
            if (racenumber == 3 || racenumber == 6)
            {
                Application.LoadLevel("NZMildenhall");
            }
        }
        if (championshipnumber == 3)       //Long Haul 9 races
        {
            if (racenumber == 1 || racenumber == 4 || racenumber == 7)
            {
                Application.LoadLevel("NZSheffield");
            }
        }
        if (championshipnumber == 3)
        {
            if (racenumber == 2 || racenumber == 5 || racenumber == 8)
            {
                Application.LoadLevel("NZNutts");
            }
        }
        if (championshipnumber == 3)
        {
            if (racenumber == 3 || racenumber == 6)
            {
                Application.LoadLevel("NZCowdie");
            }
        }
        if (championshipnumber == 4)        //South 8 races
        {
            if (racenumber == 1 || racenumber == 5)
            {
                Application.LoadLevel("NZIpswich");
            }
        }
        if (championshipnumber == 4)
        {
            if (racenumber == 2 || racenumber == 6)
            {
                Application.LoadLevel("NZNIR");
            }
        }
        if (championshipnumber == 4)
        {
            if (racenumber == 3 || racenumber == 7)
            {
                Application.LoadLevel("NZStDay");
            }
        }
        if (championshipnumber == 4 && racenumber == 4)
        {
            Application.LoadLevel("NZTaunton");
        }
        if (championshipnumber == 5 && racenumber == 1)      //Tarmac 7 races
        {
            Application.LoadLevel("NZIpswich");
        }
        if (championshipnumber == 5 && racenumber == 2)
        {
            Application.LoadLevel("NZNIR");
        }
        if (championshipnumber == 5 && racenumber == 3)
        {
            Application.LoadLevel("NZMeeanee");
        }
        if (championshipnumber == 5 && racenumber == 4)
        {
            Application.LoadLevel("NZStDay");
        }
        if (championshipnumber == 5 && racenumber == 5)
        {
            Application.LoadLevel("NZTaunton");
        }
        if (championshipnumber == 5 && racenumber == 6)
        {
            Application.LoadLevel("NZNutts");
        }
        if (championshipnumber == 6 && racenumber == 1)      // National Final 13 races
        {
            Application.LoadLevel("NZCowdie");
        }
        if (championshipnumber == 6 && racenumber == 2)
        {
            Application.LoadLevel("NZIpswich");
        }
        if (championshipnumber == 6 && racenumber == 3)
        {
            Application.LoadLevel("NZLynn");
        }
        if (championshipnumber == 6 && racenumber == 4)
        {
            Application.LoadLevel("NZMildenhall");
        }
        if (championshipnumber == 6 && racenumber == 5)
        {
            Application.LoadLevel("NZNIR");
        }
        if (championshipnumber == 6 && racenumber == 6)
        {
            Application.LoadLevel("NZSheffield");
        }
        if (championshipnumber == 6 && racenumber == 7)
        {
            Application.LoadLevel("NZMeeanee");
        }
        if (championshipnumber == 6 && racenumber == 8)
        {
            Application.LoadLevel("NZStDay");
        }
        if (championshipnumber == 6 && racenumber == 9)
        {
            Application.LoadLevel("NZStoke");
        }
        if (championshipnumber == 6 && racenumber == 10)
        {
            Application.LoadLevel("NZTaunton");
        }
        if (championshipnumber == 6 && racenumber == 11)
        {
            Application.LoadLevel("NZNutts");
        }


        //championships 7, 8 and 10 have only 4 races each for Orc, British and Irish
        //    set the special prefs for the final not being possible to reload

        if (championshipnumber == 6 && racenumber == 12)
        {
            track = random;
            loadChampionshipTrack();
        }
        // Four-race championships replay the currently loaded scene every round but the last.
        if ((championshipnumber == 7 || championshipnumber == 8 || championshipnumber == 10) && racenumber < 4)
        {
            Application.LoadLevel(Application.loadedLevel);//reload the track for the player
            // After three completed rounds the next race is the last of four.
            if(racenumber == 3)
            {
                //set a prefs to make sure the championship doesn't reload when we hit escape
                PlayerPrefs.SetInt("final", 1);
            }
        }
        //set a prefs to make sure the world championship doesn't reload when we hit escape (it's a singleton track)
        if(championshipnumber == 6 && racenumber == 12)
        {
            PlayerPrefs.SetInt("final", 1);
        }
        //load the championship tracks for Shale Lands
        if (championshipnumber == 12 && racenumber == 1)
        {
            Application.LoadLevel("NZLynn");
        }
        if (championshipnumber == 12 && racenumber == 2)
        {
            Application.LoadLevel("NZMildenhall");
        }
        if (championshipnumber == 12 && racenumber == 3)
        {
            Application.LoadLevel("NZStoke");
        }
        if (championshipnumber == 12 && racenumber == 4)
        {
            Application.LoadLevel("NZSheffield");
        }

        // Reaching a final round resets Penalty and returns to the main menu.
        if (championshipnumber == 1 && racenumber == 6) //NZ Midlands 6
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 2 && racenumber == 9) //NZ East 9
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 3 && racenumber == 9) //NZ Long Haul
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 4 && racenumber == 8) //NZ Southlands
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 5 && racenumber == 7) // Tarmac 7
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 6 && racenumber == 13) // NZ National Rules Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 7 && racenumber == 4) // Orc Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 8 && racenumber == 4) // British Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 9 && racenumber == 1) // Scottish Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 10 && racenumber == 4) // Irish Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 11 && racenumber == 1) // World Final
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }
        if (championshipnumber == 12 && racenumber == 5) // Shale Lands 5
        {
            PlayerPrefs.SetInt("Penalty", 0);//when any championship finish point is reached (championship complete) the player is brought back to the SaNZsUnleashedMainMenu.
            Application.LoadLevel("SaNZsUnleashedMainMenu");//load the Universal Main Menu, Game Over
        }

    } //end of NextRace()

    /// <summary>
    /// This function loads a championship track based on the 'track' integer
    /// that is read from a random int.
    /// </summary>    
    private void loadChampionshipTrack()
    {
        // Cases cover 1 to 12 in an order that does not follow the numbers. Any other value only
        // logs an error and loads nothing.
        switch (track)
        {
            case 1:
                Application.LoadLevel("NZMeeanee");
                break;
            case 2:
                Application.LoadLevel("NZMildenhall");
                break;
            case 3:
                Application.LoadLevel("NZTaunton");
                break;
            case 4:
                Application.LoadLevel("NZCov");
                break;
            case 5:
                Application.LoadLevel("NZCowdie");
                break;
            case 8:
                Application.LoadLevel("NZIpswich");
                break;
            case 9:
                Application.LoadLevel("NZNIR");
                break;
            case 6:
                Application.LoadLevel("NZSheffield");
                break;
            case 7:
                Application.LoadLevel("NZStDay");
                break;
            case 10:
                Application.LoadLevel("NZStoke");
                break;
            case 11:
                Application.LoadLevel("NZNutts");
                break;
            case 12:
                Application.LoadLevel("NZLynn");
                break;
            default:
                Debug.LogError("Trying to load a Championship Track but no valid 'track' set currently");
                break;
        }
    }

}
