/*
 * Drives a cup-selection menu from progress saved in PlayerPrefs. Start reads one completion flag
 * per cup and walks a fixed unlock chain: north, south, invitation, NZ grand prix, battle, NZ
 * mini, national, NZ champ, then the new-season object. Each finished cup has its button locked,
 * and the next cup's object is revealed. OnEnable runs on every activation, before Start on the
 * first one. It totals saved points into a score label and shows up to three trophy objects per
 * championship. Update and test both zero the progress keys and save them.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableCups : MonoBehaviour {

/// <summary>
/// Shows the points total built in OnEnable, written as "total / 864".
/// </summary>
public Text highscoret;

/// <summary>
/// Each button pairs with the GameObject of the same stem declared below; Start only switches
/// interactable, and only for cups it has a reason to touch.
/// </summary>
public Button southb;
public Button northb;
public Button battleb;
public Button nzgrandprixb;
public Button nzchampb;
public Button nzminib;
public Button invitationb;
public Button nationalb;

public GameObject south;
public GameObject north;
public GameObject battle;
public GameObject nzgrandprix;
public GameObject nzchamp;
public GameObject nzmini;
public GameObject invitation;
public GameObject national;

public GameObject message;
public GameObject message2;
public GameObject message3;
public GameObject message4;
public GameObject message5;

public GameObject stats;

/// <summary>
/// Completion flags loaded from the PlayerPrefs key of the same name; Start only reacts to the
/// value 1, so any other value counts as not finished.
/// </summary>
public int southp;
public int northp;
public int battlep;
public int nzgrandprixp;
public int nzchampp;
public int nzminip;
public int invitationp;
public int nationalp;

/// <summary>
/// Trophy level per championship, read in OnEnable; 1 to 3 show that many trophy objects.
/// </summary>
public int championship1;
public int championship2;
public int championship3;
public int championship4;
public int championship5;
public int championship6;
public int championship7;
public int championship8;
public int championship9;
public int championship10;

/// <summary>
/// Three objects per championship, shown cumulatively: the dog first, then silver, then the cup.
/// </summary>
public GameObject cupchamp1;
public GameObject silverchamp1;
public GameObject dogchamp1;
public GameObject cupchamp2;
public GameObject silverchamp2;
public GameObject dogchamp2;
public GameObject cupchamp3;
public GameObject silverchamp3;
public GameObject dogchamp3;
public GameObject cupchamp4;
public GameObject silverchamp4;
public GameObject dogchamp4;
public GameObject cupchamp5;
public GameObject silverchamp5;
public GameObject dogchamp5;
public GameObject cupchamp6;
public GameObject silverchamp6;
public GameObject dogchamp6;
public GameObject cupchamp7;
public GameObject silverchamp7;
public GameObject dogchamp7;
public GameObject cupchamp8;
public GameObject silverchamp8;
public GameObject dogchamp8;
public GameObject cupchamp9;
public GameObject silverchamp9;
public GameObject dogchamp9;
public GameObject cupchamp10;
public GameObject silverchamp10;
public GameObject dogchamp10;

/// <summary>
/// Hidden at Start; it comes back only when nzchampp is 1 or test is called.
/// </summary>
public GameObject newseason;
public int highscore;

public int seasonprogress;

/// <summary>
/// While ticked, Update rewrites every progress key to 0 and saves on every frame, not just once.
/// </summary>
public bool test2;
public bool test323;

	// Use this for initialization
	void Start () {

		// A default of 0 means a fresh install behaves as if no cup is finished, so only north is
		// offered.
		southp = PlayerPrefs.GetInt ("southp", 0);
		northp = PlayerPrefs.GetInt ("northp", 0);
		battlep = PlayerPrefs.GetInt ("battlep", 0);
		nzgrandprixp = PlayerPrefs.GetInt ("nzgrandprixp", 0);
		nzchampp = PlayerPrefs.GetInt ("nzchampp", 0);
		nzminip = PlayerPrefs.GetInt ("nzminip", 0);
		invitationp = PlayerPrefs.GetInt ("invitationp", 0);
		nationalp = PlayerPrefs.GetInt ("nationalp", 0);

		// Hidden before the chain runs, so only the nzchampp block can show it.
		newseason.SetActive(false);

		if (northp == 0) {
			north.SetActive(true);
			northb.interactable = true;
		}

		// Each block for a finished cup keeps its object visible, disables its button so it can't
		// be replayed, and reveals the next cup in the chain.
		if (northp == 1) {
			north.SetActive(true);
			northb.interactable = false;
			south.SetActive(true);
			southb.interactable = true;
		}

		if (southp == 1) {
			south.SetActive(true);
			southb.interactable = false;
			invitation.SetActive(true);
			invitationb.interactable = true;
		}

		if (northp == 1) {
			northb.interactable = false;
		}

		if (nzgrandprixp == 1) {
			nzgrandprixb.interactable = false;
		}

		// This block turns nzgrandprixb back on even when the grand prix is already done, which
		// undoes the check just above.
		if (invitationp == 1) {
			south.SetActive(true);
			invitationb.interactable = false;
			nzgrandprix.SetActive(true);
			nzgrandprixb.interactable = true;
		}

		// Runs after the invitation block so its lock wins. For example, with invitationp 1 and
		// nzgrandprixp 1, the button goes false, then true, then false again.
		if (nzgrandprixp == 1) {
			nzgrandprix.SetActive(true);
			nzgrandprixb.interactable = false;
			battle.SetActive(true);
		}

		// battleb, nzminib, nationalb and nzchampb are never set interactable here; the newly
		// revealed cups keep the state set in the scene.
		if (battlep == 1){
			battle.SetActive(true);
			battleb.interactable = false;
			nzmini.SetActive(true);
		}

		if (nzminip == 1) {
			nzmini.SetActive(true);
			nzminib.interactable = false;
			national.SetActive(true);
		}

		if (nationalp == 1) {
			national.SetActive(true);
			nationalb.interactable = false;
			nzchamp.SetActive(true);
		}

		if (nzchampp == 1) {
			nzchamp.SetActive(true);
			nzchampb.interactable = false;
			newseason.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {

	
		// The reset touches only PlayerPrefs; the buttons and objects already set up this session
		// are left as they are.
		if (test2) {
			PlayerPrefs.SetInt ("northp", 0);
			PlayerPrefs.SetInt ("southp", 0);
			PlayerPrefs.SetInt ("nzgrandprixp", 0);
			PlayerPrefs.SetInt ("battlep", 0);
			PlayerPrefs.SetInt ("worldp", 0);
			PlayerPrefs.SetInt ("invitationp", 0);
			PlayerPrefs.SetInt ("nzchampp", 0);
			PlayerPrefs.SetInt ("nzminip", 0);
			PlayerPrefs.SetInt ("nationalp", 0);
			
			// The started keys are the ones releasecars writes and the main menu reads.
			PlayerPrefs.SetInt ("northstarted", 0);
			PlayerPrefs.SetInt ("southstarted", 0);
			PlayerPrefs.SetInt ("nzgpstarted", 0);
			PlayerPrefs.SetInt ("battlestarted", 0);
			PlayerPrefs.SetInt ("nationalstarted", 0);
			PlayerPrefs.SetInt ("invitationstarted", 0);
			PlayerPrefs.SetInt ("nzchampstarted", 0);
			PlayerPrefs.SetInt ("ministarted", 0);
			
			// Writes the zeroed keys to disk so the reset survives quitting the game.
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Objects are only ever activated in this method, never hidden, so trophies shown earlier stay
	/// visible even if the saved levels drop.
	/// </summary>
	void OnEnable () {

        // Adds only the six Championship1Points to Championship6Points keys, and a missing key
        // counts as 0.
        highscore = (PlayerPrefs.GetInt("Championship1Points", 0) + PlayerPrefs.GetInt("Championship2Points", 0) + PlayerPrefs.GetInt("Championship3Points", 0) + PlayerPrefs.GetInt("Championship4Points", 0) + PlayerPrefs.GetInt("Championship5Points", 0) + PlayerPrefs.GetInt("Championship6Points", 0));

		championship1 = PlayerPrefs.GetInt ("Champ1", 0);
		championship2 = PlayerPrefs.GetInt ("Champ2", 0);
		championship3 = PlayerPrefs.GetInt ("Champ3", 0);
		championship4 = PlayerPrefs.GetInt ("Champ4", 0);
		championship5 = PlayerPrefs.GetInt ("Champ5", 0);
		championship6 = PlayerPrefs.GetInt ("Champ6", 0);
		championship7 = PlayerPrefs.GetInt ("Champ7", 0);
		championship8 = PlayerPrefs.GetInt ("Champ8", 0);
        // Championships 9 and 10 take their level from different keys than the Champ1 to Champ8
        // pattern.
        championship9 = PlayerPrefs.GetInt("nationalpoints", 0);
        championship10 = PlayerPrefs.GetInt("minipoints", 0);

		// A level outside 1 to 3, such as 0 or 4, matches no block, so that championship shows no
		// trophies.
		if (championship1 == 1) {
			dogchamp1.SetActive (true);
		}

		if (championship1 == 2) {
			silverchamp1.SetActive(true);
			dogchamp1.SetActive (true);
		}

		if (championship1 == 3) {
			cupchamp1.SetActive (true);
			silverchamp1.SetActive(true);
			dogchamp1.SetActive (true);
		}


		if (championship2 == 1) {
			dogchamp2.SetActive (true);
		}
		
		if (championship2 == 2) {
			silverchamp2.SetActive(true);
			dogchamp2.SetActive (true);
		}
		
		if (championship2 == 3) {
			cupchamp2.SetActive (true);
			silverchamp2.SetActive(true);
			dogchamp2.SetActive (true);
		}

		if (championship3 == 1) {
			dogchamp3.SetActive (true);
		}
		
		if (championship3 == 2) {
			silverchamp3.SetActive(true);
			dogchamp3.SetActive (true);
		}
		
		if (championship3 == 3) {
			cupchamp3.SetActive (true);
			silverchamp3.SetActive(true);
			dogchamp3.SetActive (true);
		}

		if (championship4 == 1) {
			dogchamp4.SetActive (true);
		}
		
		if (championship4 == 2) {
			silverchamp4.SetActive(true);
			dogchamp4.SetActive (true);
		}
		
		if (championship4 == 3) {
			cupchamp4.SetActive (true);
			silverchamp4.SetActive(true);
			dogchamp4.SetActive (true);
		}

		if (championship5 == 1) {
			dogchamp5.SetActive (true);
		}
		
		if (championship5 == 2) {
			silverchamp5.SetActive(true);
			dogchamp5.SetActive (true);
		}
		
		if (championship5 == 3) {
			cupchamp5.SetActive (true);
			silverchamp5.SetActive(true);
			dogchamp5.SetActive (true);
		}

		if (championship6 == 1) {
			dogchamp6.SetActive (true);
		}
		
		if (championship6 == 2) {
			silverchamp6.SetActive(true);
			dogchamp6.SetActive (true);
		}
		
		if (championship6 == 3) {
			cupchamp6.SetActive (true);
			silverchamp6.SetActive(true);
			dogchamp6.SetActive (true);
		}
		
		if (championship7 == 1) {
			dogchamp7.SetActive (true);
		}
		
		if (championship7 == 2) {
			silverchamp7.SetActive(true);
			dogchamp7.SetActive (true);
		}
		
		if (championship7 == 3) {
			cupchamp7.SetActive (true);
			silverchamp7.SetActive(true);
			dogchamp7.SetActive (true);
		}
		
		if (championship8 == 1) {
			dogchamp8.SetActive (true);
		}
		
		if (championship8 == 2) {
			silverchamp8.SetActive(true);
			dogchamp8.SetActive (true);
		}
		
		if (championship8 == 3) {
			cupchamp8.SetActive (true);
			silverchamp8.SetActive(true);
			dogchamp8.SetActive (true);
		}

        if (championship9 == 1)
        {
            dogchamp9.SetActive(true);
        }

        if (championship9 == 2)
        {
            silverchamp9.SetActive(true);
            dogchamp9.SetActive(true);
        }

        if (championship9 == 3)
        {
            cupchamp9.SetActive(true);
            silverchamp9.SetActive(true);
            dogchamp9.SetActive(true);
        }

        if (championship10 == 1)
        {
            dogchamp10.SetActive(true);
        }

        if (championship10 == 2)
        {
            silverchamp10.SetActive(true);
            dogchamp10.SetActive(true);
        }

        if (championship10 == 3)
        {
            cupchamp10.SetActive(true);
            silverchamp10.SetActive(true);
            dogchamp10.SetActive(true);
        }

        // F0 on an int prints plain digits; for example, 312 gives "312 / 864".
        highscoret.text = highscore.ToString("F0") + " / 864";
	}

    /// <summary>
    /// Resets the same keys as the test2 branch plus shalestarted, saves, then shows every cup, the
    /// stats object and the new-season object. Button interactable states are left as they are.
    /// </summary>
    public void test()
    {
        PlayerPrefs.SetInt("northp", 0);
        PlayerPrefs.SetInt("southp", 0);
        PlayerPrefs.SetInt("nzgrandprixp", 0);
        PlayerPrefs.SetInt("battlep", 0);
        PlayerPrefs.SetInt("worldp", 0);
        PlayerPrefs.SetInt("invitationp", 0);
        PlayerPrefs.SetInt("nzchampp", 0);
        PlayerPrefs.SetInt("nzminip", 0);
        PlayerPrefs.SetInt("nationalp", 0);
        PlayerPrefs.SetInt("northstarted", 0);
        PlayerPrefs.SetInt("southstarted", 0);
        PlayerPrefs.SetInt("nzgpstarted", 0);
        PlayerPrefs.SetInt("battlestarted", 0);
        PlayerPrefs.SetInt("nationalstarted", 0);
        PlayerPrefs.SetInt("invitationstarted", 0);
        PlayerPrefs.SetInt("nzchampstarted", 0);
        PlayerPrefs.SetInt("ministarted", 0);
        PlayerPrefs.SetInt("shalestarted", 0);

        PlayerPrefs.Save();

        south.SetActive(true);
        north.SetActive(true);
        battle.SetActive(true);
        nzgrandprix.SetActive(true);
        message4.SetActive(false);
        stats.SetActive(true);
        nzchamp.SetActive(true);
        nzmini.SetActive(true);
        invitation.SetActive(true);
        national.SetActive(true);
        newseason.SetActive(true);
    }
}
