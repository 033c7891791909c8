/*
 * Drives a racing game's main menu: it shows one panel at a time, starts single races and
 * championships, and keeps progress in PlayerPrefs. Awake loads the saved settings and progress,
 * and decides whether the game-completed button is shown. Update picks random tracks once, reads
 * the championship "started" flags once, and chooses between the start-new and continue controls.
 * The button methods write PlayerPrefs keys before loading a race scene, so that scene starts with
 * those keys set. Continuing a championship depends on the track values that startchamp saved
 * earlier.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenuNZsUnleashed : MonoBehaviour {


    /// <summary>
    /// Completion panels; gamecompletedchosen shows the one matching level 1, 2 or 3.
    /// </summary>
    public GameObject gamecompletedeasy;
    public GameObject gamecompletedmedium;
    public GameObject gamecompletedhard;
    public GameObject gamecompletedbutton;
    public GameObject mainmenu;
	public GameObject options;
	public GameObject championshipsscreen;
	public GameObject startchampionship;
	public GameObject startnewchampionship;
	public GameObject continuechamp;
	public GameObject back1;
    /// <summary>
    /// Moved to the position of top or bottom, depending on which panel is open.
    /// </summary>
    public Transform hidecarslogo;
    public Transform bottom;
    public Transform top;

	/// <summary>
	/// Track code that loadChampionshipTrack turns into a scene: 0 to 5, 21 or 22.
	/// </summary>
	public int track;
	/// <summary>
	/// Copied from the "championshipnumber" pref at the end of every Update; 0 means a single race
	/// and 1 to 8 are the championships the load methods write.
	/// </summary>
	public int championshipnumber;
	public int champquit1;
	public int champquit2;
	public int champquit3;
	public int champquit4;
	public int champquit5;
	public int champquit6;
	public int champquit7;
	public int champquit8;
    public int champquit9;
    public int champquit10;
    public int champquit11;
    public int champquit12;

    /// <summary>
    /// Started flags compared with 0 and 1 in Update to choose the championship controls.
    /// </summary>
    public int champ1;
	public int champ2;
	public int champ3;
	public int champ4;
	public int champ5;
	public int champ6;
	public int champ7;
	public int champ8;
    public int champ9;
    public int champ10;
    public int champ12;

	public GameObject singleraceopt;
	public int racenumber;
	/// <summary>
	/// Set by deleteprogress and handled on the next Update.
	/// </summary>
	public bool deletestats;
	/// <summary>
	/// Chosen once per scene load: random is 1 to 5 and randomsouth is 21 or 22.
	/// </summary>
	public int random;
	public int randomsouth;
    /// <summary>
    /// Raw stored level, used only to detect that no level has been saved yet.
    /// </summary>
    public float adaptivenumber;
	/// <summary>
	/// Starts true so that the first Update rolls the random tracks.
	/// </summary>
	public bool startrandom=true;
	/// <summary>
	/// True while a championship was picked and its start or continue panel should show.
	/// </summary>
	public bool startchampionshipbool;
	/// <summary>
	/// Makes the started flags load only once after startchampionshipbool first becomes true.
	/// </summary>
	public bool stop;
	/// <summary>
	/// Saved progress values; Awake sums nine of them to detect game completion.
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
	public bool gamecomplete;
    public bool test;
    /// <summary>
    /// Difficulty read in Awake; gamecompletedchosen uses this value and not the pref.
    /// </summary>
    public float level;
    public int shuffle;
    public Text shuffletxt;
   

	void Awake ()
	{
       
        // An int formatted with "F0" prints without decimals, e.g. 2 shows "2".
        shuffle=PlayerPrefs.GetInt("shuffle",0);
        shuffletxt.text = shuffle.ToString("F0");

        level = PlayerPrefs.GetFloat("level",0);
        adaptivenumber = PlayerPrefs.GetFloat("level");
        // A missing or zero level pref is written as 3, but the level field read above keeps 0
        // until the scene loads again.
        if(adaptivenumber==0)
        {
            PlayerPrefs.SetFloat("level",3);
        }


        // Caps the menu at 30 frames per second.
        Application.targetFrameRate = 30;

		// Initial layout: only the main menu panel is active.
		mainmenu.SetActive(true);
		options.SetActive(false);
		startchampionship.SetActive(false);
		singleraceopt.SetActive(false);
	
        //fetch completion stats
		champquit1=PlayerPrefs.GetInt("Champquit1", 1);
		champquit2=PlayerPrefs.GetInt("Champquit2", 1);
		champquit3=PlayerPrefs.GetInt("Champquit3", 1);
		champquit4=PlayerPrefs.GetInt("Champquit4", 1);
		champquit5=PlayerPrefs.GetInt("Champquit5", 1);
		champquit6=PlayerPrefs.GetInt("Champquit6", 1);
		champquit7=PlayerPrefs.GetInt("Champquit7", 1);
		champquit8=PlayerPrefs.GetInt("Champquit8", 1);
        champquit9=PlayerPrefs.GetInt("Champquit9", 1);
        champquit10=PlayerPrefs.GetInt("Champquit10", 1);
        champquit11=PlayerPrefs.GetInt("Champquit11", 1);
        champquit12=PlayerPrefs.GetInt("Champquit12", 1);
        // Progress keys default to 0, so a fresh install cannot meet the completion check below.
        northp=PlayerPrefs.GetInt("currentnorth", 0);
		southp=PlayerPrefs.GetInt("currentsouth", 0);
		nzgpp=PlayerPrefs.GetInt("currentnzgp", 0);
		bosp=PlayerPrefs.GetInt("currentnzbos", 0);
		invitationp=PlayerPrefs.GetInt("currentinvitation", 0);
		nzminipointsp=PlayerPrefs.GetInt("currentnzminipoints", 0);
		nzminichampp=PlayerPrefs.GetInt("currentnzminichamp", 0);
		nationalpointsp=PlayerPrefs.GetInt("currentnationalpoints", 0);
		nationalchampp=PlayerPrefs.GetInt("currentnationalchamp", 0);
		nzchampp=PlayerPrefs.GetInt("currentchamp", 0);
		// Completion needs the nine values to sum to 9, e.g. each at 1, and the champion value to
		// be exactly 1.
		if(northp+southp+nzgpp+bosp+invitationp+nzminipointsp+nzminichampp+nationalpointsp+nationalchampp==9 && nzchampp==1)
		{
			gamecomplete=true;
		}
		
		// The button is only ever activated here and never hidden, so its scene state covers the
		// incomplete case.
		if(gamecomplete==true)
		{
			gamecompletedbutton.SetActive(true);
		}
    }

	/// <summary>
	/// Runs every frame. It handles one-time setup, the championship panel state, a pending
	/// progress wipe, and the refresh of championshipnumber.
	/// </summary>
	void  Update(){

        if (startrandom)
		{
			random=Random.Range(1, 6);
			// Integer Random.Range excludes the max, so this yields 21 or 22 and the line above
			// yields 1 to 5.
			randomsouth=Random.Range(21, 23);

			startrandom=false;
		}

		// The stop flag stays true for the rest of the scene, so later changes to these prefs are
		// not re-read until the scene loads again.
		if(startchampionshipbool==true && stop==false)
		{
			champ1=PlayerPrefs.GetInt("northstarted", 0);
			champ2=PlayerPrefs.GetInt("southstarted", 0);
			champ3=PlayerPrefs.GetInt("nationalstarted", 0);
			champ4=PlayerPrefs.GetInt("ministarted", 0);
			champ5=PlayerPrefs.GetInt("nzgpstarted", 0);
			champ6=PlayerPrefs.GetInt("invitationstarted", 0);
			champ7=PlayerPrefs.GetInt("nzchampstarted", 0);
			champ8=PlayerPrefs.GetInt("battlestarted", 0);
			
			stop=true;
            
        }

		// Hides the start panel every frame until a championship is selected.
		if(startchampionshipbool==false)
		{
			startchampionship.SetActive(false);
		}

		if(startchampionshipbool==true)
		{

            // && binds tighter than ||, so each clause pairs one championship number with its
            // not-started flag; a match shows only the start-new control.
            if (championshipnumber == 1 && champ1 == 0 || (championshipnumber == 2 && champ2 == 0) || (championshipnumber == 3 && champ3 == 0) || (championshipnumber == 4 && champ4 == 0) || (championshipnumber == 5 && champ5 == 0) || (championshipnumber == 6 && champ6 == 0) || (championshipnumber == 7 && champ7 == 0) || (championshipnumber == 8 && champ8 == 0) || (championshipnumber == 9 && champ9 == 0) || (championshipnumber == 10 && champ10 == 0) || (championshipnumber == 12 && champ12 == 0))
            {
                startchampionship.SetActive(true);
                startnewchampionship.SetActive(true);
                continuechamp.SetActive(false);
            }
            
			
		}
        
		if(startchampionshipbool==true)
		{
            // A started championship also turns on the continue control. startnewchampionship is
            // left as the earlier frames set it.
            if (championshipnumber == 1 && champ1 == 1 || (championshipnumber == 2 && champ2 == 1) || (championshipnumber == 3 && champ3 == 1) || (championshipnumber == 4 && champ4 == 1) || (championshipnumber == 5 && champ5 == 1) || (championshipnumber == 6 && champ6 == 1) || (championshipnumber == 7 && champ7 == 1) || (championshipnumber == 8 && champ8 == 1) || (championshipnumber == 9 && champ9 == 1) || (championshipnumber == 10 && champ10 == 1) || (championshipnumber == 12 && champ12 == 1))
            {
                startchampionship.SetActive(true);
				continuechamp.SetActive(true);
			}
           

            
		}

		// Wipes every pref, then reloads the current scene so Awake re-reads the defaults. The
		// flag is cleared first so the wipe does not repeat.
		if(deletestats==true)
		{
			PlayerPrefs.DeleteAll();
			deletestats=false;
			Application.LoadLevel(Application.loadedLevel);
		}
	// Runs last, so a number written by a load method this frame affects the panel checks on the
	// next frame.
	championshipnumber=PlayerPrefs.GetInt("championshipnumber", 0);

		

	}

	/// <summary>
	/// Shows the completion panel for the level read in Awake; any other level shows none. All
	/// other panels are then closed.
	/// </summary>
	public void gamecompletedchosen()
	{
        if (level == 1)
        {
            gamecompletedeasy.SetActive(true);
        }
        if(level == 2)
        {
            gamecompletedmedium.SetActive(true);
        }
        if(level==3)
        {
            gamecompletedhard.SetActive(true);
        }
        mainmenu.SetActive(false);
		// Moves the logo cover to top, the same as mainmenubt does.
		hidecarslogo.transform.position=top.transform.position;
		options.SetActive(false);
		singleraceopt.SetActive(false);
		championshipsscreen.SetActive(false);
		startchampionship.SetActive(false);
    }

    /// <summary>
    /// Returns to the main menu, hiding all three completion panels whichever one was open.
    /// </summary>
    public void mainmenubt()
	{
        gamecompletedeasy.SetActive(false);
        gamecompletedmedium.SetActive(false);
        gamecompletedhard.SetActive(false);
        mainmenu.SetActive(true);

		hidecarslogo.transform.position=top.transform.position;
		options.SetActive(false);
		singleraceopt.SetActive(false);
		championshipsscreen.SetActive(false);
		startchampionship.SetActive(false);
    }

    /// <summary>
    /// Each panel method below moves the cover to bottom and leaves only its own panel active.
    /// </summary>
    public void optionsbt()
	{
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		championshipsscreen.SetActive(false);
		startchampionship.SetActive(false);
		singleraceopt.SetActive(false);
		options.SetActive(true);
    }

	public void championships ()
	{
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionship.SetActive(false);
		championshipsscreen.SetActive(true);
		// Clearing the flag makes the next Update hide the start/continue panel.
		startchampionshipbool=false;
    }

	public void singleracesmenu ()
	{
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(true);
		options.SetActive(false);
		startchampionship.SetActive(false);
		championshipsscreen.SetActive(false);
    }

	/// <summary>
	/// Closes the other panels but leaves startchampionship as it is; Update still controls its
	/// visibility.
	/// </summary>
	public void startchampionships ()
	{
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		championshipsscreen.SetActive(false);
    }
	

	/// <summary>
	/// Each single-race loader writes the same five keys, with championshipnumber and mode at 0 and
	/// startnew at 1, and then loads its own scene directly.
	/// </summary>
	public void loadMeeanee()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZMeeanee");
	}

	public void loadPalmerston()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZPalmerston");
	}

	public void loadStratford()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZStratford");
	}

	public void loadWanganui()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZWanganui");
	}

	public void loadHuntly()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZHuntly");
	}

	public void loadrotura()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZrotura");
	}

	public void loadnelson()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZnelson");
	}

	public void loadwoodford()
	{
		PlayerPrefs.SetInt("championshipnumber", 0);
		PlayerPrefs.SetInt("mode", 0);
		PlayerPrefs.SetInt("wf", 0);
		PlayerPrefs.SetInt("raceclass", 0);
		PlayerPrefs.SetInt("startnew", 1);
			
		Application.LoadLevel ("NZwoodford");
	}
    /// <summary>
    /// Same key setup as the other single-race loaders, but it loads the "Tester" scene.
    /// </summary>
    public void loadtester()
    {
        PlayerPrefs.SetInt("championshipnumber", 0);
        PlayerPrefs.SetInt("mode", 0);
        PlayerPrefs.SetInt("wf", 0);
        PlayerPrefs.SetInt("raceclass", 0);
        PlayerPrefs.SetInt("startnew", 1);

        Application.LoadLevel("Tester");
    }

    /// <summary>
    /// Championship selectors write the number and mode 1, then raise startchampionshipbool so that
    /// Update shows the start or continue panel.
    /// </summary>
    public void loadnorth ()
	{
			PlayerPrefs.SetInt("championshipnumber", 1);
			PlayerPrefs.SetInt("mode", 1);
			PlayerPrefs.SetInt("wf", 0);
			mainmenu.SetActive(false);
			hidecarslogo.transform.position=bottom.transform.position;
			singleraceopt.SetActive(false);
			options.SetActive(false);
			startchampionshipbool=true;
			championshipsscreen.SetActive(false);
			// Provisional track; startchamp sets it again and saves it for championships 1, 2, 5
			// and 7.
			track=random;


    }

	public void loadsouth ()
	{
		PlayerPrefs.SetInt("championshipnumber", 2);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		// Uses the pre-rolled 21 or 22, e.g. 21 later loads NZwoodford.
		track=randomsouth;
    }

	public void loadnational ()
	{
		PlayerPrefs.SetInt("championshipnumber", 3);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		// The remaining selectors use fixed codes: 22, 0, 7 and 21, while the mini championship
		// uses random.
		track=22;
    }

	public void loadmini ()
	{
		PlayerPrefs.SetInt("championshipnumber", 4);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		track=random;
    }

	public void loadNZGrandPrix ()
	{
		PlayerPrefs.SetInt("championshipnumber", 5);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		track=random;
    }

	public void loadInvitation ()
	{
		PlayerPrefs.SetInt("championshipnumber", 6);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		track=0;
    }

	public void loadNZchampionship ()
	{
		PlayerPrefs.SetInt("championshipnumber", 7);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		track=7;
    }

 

	public void loadbattle ()
	{
		PlayerPrefs.SetInt("championshipnumber", 8);
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("wf", 0);
		mainmenu.SetActive(false);
		hidecarslogo.transform.position=bottom.transform.position;
		singleraceopt.SetActive(false);
		options.SetActive(false);
		startchampionshipbool=true;
		championshipsscreen.SetActive(false);
		track=21;
    }

	/// <summary>
	/// Begins a new run of the championship chosen earlier. Its number comes from the pref, which
	/// Update has already copied into championshipnumber.
	/// </summary>
	public void startchamp ()
	{
		
		if(championshipnumber==1)
		{
			// Saving the rolled track lets conchamp reload the same circuit in a later session.
			PlayerPrefs.SetInt("northtrack", random);
			track=random;
		}

		if(championshipnumber==2)
		{
			PlayerPrefs.SetInt("southtrack", randomsouth);
			track=randomsouth;

		}

		// Championships 3, 4, 6 and 8 are not saved here and keep the track set by their selector.
		if(championshipnumber==5)
		{
			PlayerPrefs.SetInt("nzgrandprix", random);
			track=random;
		}

		if(championshipnumber==7)
		{
			// Overrides the fixed 7 from loadNZchampionship with the 1 to 5 roll, because code 7
			// has no case in loadChampionshipTrack.
			PlayerPrefs.SetInt("nzchampionship", random);
			track=random;
		}



		Debug.LogWarning("Starting New Championship at Track: " + track);
        // Written after the track is stored, before the scene loads.
        PlayerPrefs.SetInt("startnew", 1);

		loadChampionshipTrack();
	}

	/// <summary>
	/// Resumes the saved championship. It re-reads the number from prefs rather than waiting for
	/// Update's copy, and loads nothing for 0 or any number above 8.
	/// </summary>
	public void conchamp ()
	{

        championshipnumber = PlayerPrefs.GetInt("championshipnumber", 0);

        if (championshipnumber == 1)
		{
			// racenumber is only kept in this field here; the saved track decides which scene
			// loads.
			racenumber=PlayerPrefs.GetInt("racenumbernz1", 0);
			track=PlayerPrefs.GetInt("northtrack", 0);
			loadChampionshipTrack();
		}

		if(championshipnumber == 2)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz2", 0);
            track = PlayerPrefs.GetInt("southtrack", 0);
            loadChampionshipTrack();
		}
		
		if(championshipnumber == 3)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz3", 0);
			track=22;
			loadChampionshipTrack();
		}

		if(championshipnumber== 4)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz4", 0);
            // The mini championship has no saved track, so it resumes on this session's random
            // roll.
            track = random;
			loadChampionshipTrack();
		}

		if(championshipnumber== 5)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz5", 0);
			track=PlayerPrefs.GetInt("nzgrandprix", 0);
			loadChampionshipTrack();
		}

		if(championshipnumber== 6)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz6", 0);
			// Fixed codes match the selectors: 6 uses 0, 3 uses 22 and 8 uses 21.
			track=0;
			loadChampionshipTrack();
		}

		if(championshipnumber== 7)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz7", 0);
			track=PlayerPrefs.GetInt("nzchampionship", 0);
			loadChampionshipTrack();
		}

		if(championshipnumber== 8)
		{
			racenumber=PlayerPrefs.GetInt("racenumbernz8", 0);
			track=21;
			loadChampionshipTrack();
		}
	}

    /// <summary>
    /// Maps the track code to a scene name. Codes 0 to 5 are the random pool and its fallback, and
    /// 21 and 22 are the southern pair.
    /// </summary>
    private void loadChampionshipTrack()
    {

        switch (track)
        {
            case 0:
                Application.LoadLevel("NZrotura");
                break;

            case 1:
                Application.LoadLevel("NZMeeanee");
                break;

            case 2:
                Application.LoadLevel("NZPalmerston");
                break;

            case 3:
                Application.LoadLevel("NZStratford");
                break;

            case 4:
                Application.LoadLevel("NZWanganui");
                break;

            case 5:
                Application.LoadLevel("NZHuntly");
                break;

            case 21:
                Application.LoadLevel("NZwoodford");
                break;

            case 22:
                Application.LoadLevel("NZnelson");
                break;

            // Any unmapped code, such as 7, only logs an error, and the menu stays loaded.
            default:
                Debug.LogError("Trying to load a Championship Track but no valid 'track' set currently");
                break;
        }
    }

	/// <summary>
	/// The link methods open external web pages with the platform's URL handler and change no menu
	/// state.
	/// </summary>
	public void loadfacebook ()
	{
		Application.OpenURL("https://www.facebook.com/groups/example-racing-group/");
	}

	public void loadfacebookmusic ()
	{
		Application.OpenURL("https://www.facebook.com/example-band/");
	}

	public void loadtwitter ()
	{
		Application.OpenURL("https://twitter.com/example-studio/");
	}

	public void loadstore ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.racinggame");
	}

	public void loadfennetec ()
	{
		Application.OpenURL ("http://www.studio.example/");
	}

    /// <summary>
    /// This writes "level" as a float, as Awake reads it.
    /// </summary>
    public void level4()
    {
        // Takes effect on the next Awake, because level is cached there.
        PlayerPrefs.SetFloat("level",4);
    }

	/// <summary>
	/// Only sets a flag; the wipe and reload happen in Update.
	/// </summary>
	public void deleteprogress ()
	{
		deletestats=true;
	}

	/// <summary>
	/// Zeroes race counters 1 to 8 and all started flags, so each championship shows start-new
	/// again, then reloads the scene.
	/// </summary>
	public void startnewseason ()
	{
		PlayerPrefs.SetInt("racenumbernz1", 0);
		PlayerPrefs.SetInt("racenumbernz2", 0);
		PlayerPrefs.SetInt("racenumbernz3", 0);
		PlayerPrefs.SetInt("racenumbernz4", 0);
		PlayerPrefs.SetInt("racenumbernz5", 0);
		PlayerPrefs.SetInt("racenumbernz6", 0);
		PlayerPrefs.SetInt("racenumbernz7", 0);
		PlayerPrefs.SetInt("racenumbernz8", 0);

		PlayerPrefs.SetInt("northstarted", 0);
		PlayerPrefs.SetInt("southstarted", 0);
		PlayerPrefs.SetInt("invitationstarted", 0);
		PlayerPrefs.SetInt("nzchampstarted", 0);
		PlayerPrefs.SetInt("battlestarted", 0);
		PlayerPrefs.SetInt("nzgpstarted", 0);
		PlayerPrefs.SetInt("nationalstarted", 0);
		PlayerPrefs.SetInt("ministarted", 0);

		// These keys differ from the "current..." keys Awake sums for completion, so the
		// completion check is not affected here.
		PlayerPrefs.SetInt("northp", 0);
		PlayerPrefs.SetInt("southp", 0);
		PlayerPrefs.SetInt("invitationp", 0);
		PlayerPrefs.SetInt("nzchampp", 0);
		PlayerPrefs.SetInt("battlep", 0);
		PlayerPrefs.SetInt("nzgrandprixp", 0);
		PlayerPrefs.SetInt("nationalp", 0);
		PlayerPrefs.SetInt("nzminip", 0);

        
        // Reloading re-runs Awake and resets the one-time flags stop and startrandom.
        Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Application.Quit has no effect when run inside the editor.
	/// </summary>
	public void exit ()
	{
		Application.Quit();
	}


}
