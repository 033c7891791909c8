/*
 * Drives the NZ options screen. Start reads the difficulty, the event unlock flags and the sound
 * settings from PlayerPrefs, shows the difficulty name and enables the buttons for unlocked
 * events. Each frame, Update mirrors the bleeper, squeal and adaptive counters into on/off images
 * and folds them back into range. The button methods step and save those counters, record the
 * chosen event under championflag, or stage a difficulty change. Choosing a difficulty opens a
 * confirm panel, and confirming it wipes all PlayerPrefs, keeps only the new level and reloads the
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class NZoptionscreen : MonoBehaviour {
	
	/// <summary>
	/// These float fields hold small whole-number states; bleeper and squeal use 1 for on and 2 for
	/// off.
	/// </summary>
	public float bleepernumber;
	
	public GameObject imageon;
	public GameObject imageoff;
	
	public float squealnumber;
	
	public GameObject squealimageon;
	public GameObject squealimageoff;
	
	public float adaptivenumber;
	
	public GameObject adaptiveimageon;
	public GameObject adaptiveimageoff;
	
	public GameObject deletestatslevels;
	
	public GameObject alloptions;
	
	public Button nz1;
	public Button nz2;
	public Button nz3;
	public Button nznorth;
	public Button nzsouth;
	public Button nzbos;
	public Button nzgp;
	public Button invitation;
	public Button nzminipoints;
	public Button nzminichamp;
	public Button nznationalchamp;
	public Button nznationalpoints;
	
	
	
	public int nzchampionp;
	public int nznorthp;
	public int nzsouthp;
	public int nzbosp;
	public int nzgpp;
	public int invitationp;
	public int nzminipointsp;
	public int nzminichampp;
	public int nznationalpointsp;
	public int nznationalchampp;
	
	public float level;
	
	public bool test;
	public bool test2;
	
	public Text skill;


	void Start () {
		
		level = PlayerPrefs.GetFloat("level", 0);
		
		deletestatslevels.SetActive (false);
		nzchampionp = PlayerPrefs.GetInt ("currentchamp", 0);
		nzbosp = PlayerPrefs.GetInt ("currentnzbos", 0);
		nzgpp = PlayerPrefs.GetInt ("currentnzgp", 0);
		invitationp = PlayerPrefs.GetInt ("currentinvitation", 0);
		nznorthp = PlayerPrefs.GetInt ("currentnorth", 0);
		nzsouthp = PlayerPrefs.GetInt ("currentsouth", 0);
		nzminipointsp = PlayerPrefs.GetInt ("currentnzminipoints", 0);
		nzminichampp = PlayerPrefs.GetInt ("currentnzminichamp", 0);
		nznationalpointsp = PlayerPrefs.GetInt ("currentnationalpoints", 0);
		nznationalchampp = PlayerPrefs.GetInt ("currentnationalchamp", 0);

		bleepernumber = PlayerPrefs.GetFloat ("bleeper",1);
		squealnumber = PlayerPrefs.GetFloat ("squeal",1);
		// Reads the same level key as level but defaults to 3. With nothing saved, the adaptive
		// image therefore shows on while level is 0 and the label reads Professional.
		adaptivenumber = PlayerPrefs.GetFloat ("level",3);
		
		// Levels 0 and 3 both read as Professional; a value outside 0 to 4 leaves the label text
		// as it is.
		if(level == 1){
			skill.text = "Rookie";
		}
		if(level == 2){
			skill.text = "Semi/Pro";
			
		}
		if(level == 0 || level == 3){
			skill.text = "Professional";
		}
		if(level == 4){
			skill.text = "Extreme";
		}
		
		// The champion key unlocks one of three buttons: values 1, 2 and 3 enable nz1, nz2 and
		// nz3. Every other key unlocks its button only at 1, and a button with no match keeps its
		// inspector state.
		if (nzchampionp == 1){
			nz1.interactable = true;
			
		}
		if (nzchampionp == 2){
			
			nz2.interactable = true;
		}
		if (nzchampionp == 3){
			
			nz3.interactable = true;
		}
		if (nznorthp == 1){
			nznorth.interactable = true;
			
		}
		if (nzsouthp == 1){
			nzsouth.interactable = true;
			
		}
		if (nzbosp == 1){
			nzbos.interactable = true;
			
		}
		if (nzgpp == 1){
			nzgp.interactable = true;
			
		}
		if (invitationp == 1){
			invitation.interactable = true;
			
		}
		if (nzminipointsp == 1){
			nzminipoints.interactable = true;
			
		}
		if (nzminichampp == 1){
			nzminichamp.interactable = true;
			
		}
		
		if (nznationalpointsp == 1){
			nznationalpoints.interactable = true;
			
		}
		if (nznationalchampp == 1){
			nznationalchamp.interactable = true;
			
		}
		
		
	}
	
	void Update () {
	
		// When addon raises bleeper to 3, the check below resets it to 1 in memory only. The saved
		// 3 stays until the next press, and on a later load this frame shows neither image before
		// the reset takes hold.
		if (bleepernumber == 1){
			imageon.SetActive (true);
			imageoff.SetActive (false);
		}
		
		if (bleepernumber == 2){
			imageon.SetActive (false);
			imageoff.SetActive (true);
		}
		
		if (bleepernumber>2){
			bleepernumber = 1;
		}
		
		
		// squeal wraps itself when pressed, so only 1 and 2 reach this point.
		if (squealnumber == 1){
			squealimageon.SetActive (true);
			squealimageoff.SetActive (false);
		}
		
		if (squealnumber == 2){
			squealimageon.SetActive (false);
			squealimageoff.SetActive (true);
		}
		
		// Below 4 counts as on (levels 0 to 3) and exactly 4 as off (Extreme).
		if (adaptivenumber < 4){
			adaptiveimageon.SetActive (true);
			adaptiveimageoff.SetActive (false);
		}
		
		if (adaptivenumber == 4){
			adaptiveimageon.SetActive (false);
			adaptiveimageoff.SetActive (true);
		}
		
		// Folding 0 to 3 into 3 turns adaptiveadd into a two-state toggle. From 3 one press gives
		// 4, and the next gives 5, which folds back to 3.
		if (adaptivenumber == 0 || adaptivenumber == 1 || adaptivenumber == 2 || adaptivenumber == 3){
			adaptivenumber = 3;
		}
		if (adaptivenumber == 5){
			adaptivenumber = 3;
		}
		
		// While test is set, every frame writes 0 to all unlock keys and championshipnumber, and
		// test2 writes 1 to them. The buttons only reflect this after Start runs again.
		if(test){
			
			PlayerPrefs.SetInt ("currentnorth", 0);
			PlayerPrefs.SetInt ("currentsouth", 0);
			PlayerPrefs.SetInt ("currentnzgp", 0);
			PlayerPrefs.SetInt ("currentnzbos", 0);
			PlayerPrefs.SetInt ("currentinvitation", 0);
			PlayerPrefs.SetInt ("currentnzminipoints", 0);
			PlayerPrefs.SetInt ("currentnzminichamp", 0);
			PlayerPrefs.SetInt ("currentnationalpoints", 0);	
			PlayerPrefs.SetInt ("currentnationalchamp", 0);	
			PlayerPrefs.SetInt ("currentchamp", 0);	
			PlayerPrefs.SetInt("championshipnumber", 0);
			
		}
		if(test2){
			
			PlayerPrefs.SetInt ("currentnorth", 1);
			PlayerPrefs.SetInt ("currentsouth", 1);
			PlayerPrefs.SetInt ("currentnzgp", 1);
			PlayerPrefs.SetInt ("currentnzbos", 1);
			PlayerPrefs.SetInt ("currentinvitation", 1);
			PlayerPrefs.SetInt ("currentnzminipoints", 1);
			PlayerPrefs.SetInt ("currentnzminichamp", 1);
			PlayerPrefs.SetInt ("currentnationalpoints", 1);	
			PlayerPrefs.SetInt ("currentnationalchamp", 1);	
			PlayerPrefs.SetInt ("currentchamp", 1);	
			PlayerPrefs.SetInt("championshipnumber", 1);
			
		}
	
		
	}
	
	/// <summary>
	/// Each press also writes 0 to Champquit1. The bleeper value is saved before Update wraps it,
	/// so 3 can be stored.
	/// </summary>
	public void addon () {
		
		PlayerPrefs.SetInt ("Champquit1",0);
		bleepernumber = bleepernumber+1;
		PlayerPrefs.SetFloat ("bleeper",bleepernumber);
		
	}
	
	/// <summary>
	/// Saves once before the wrap and again after it, so a press from 2 leaves 1 both in memory and
	/// in PlayerPrefs.
	/// </summary>
	public void squeal () {
		
		squealnumber = squealnumber+1;
		PlayerPrefs.SetFloat ("squeal",squealnumber);
		if (squealnumber >= 3){
			squealnumber = 1;
			PlayerPrefs.SetFloat ("squeal",squealnumber);
		}
		
	}
	
	public void adaptiveadd () {
		
		adaptivenumber = adaptivenumber+1;
		// Saved as the level: 4 is Extreme, and 5 folds back to 3 as Update folds it.
		PlayerPrefs.SetFloat ("level", adaptivenumber == 5 ? 3 : adaptivenumber);
		
	}
	/// <summary>
	/// Each of these button methods stores an event code under championflag. The three champion
	/// events use 10 to 12, the other events use 1 to 9, and noflag stores 0.
	/// </summary>
	public void nz1f () {
		
		PlayerPrefs.SetInt ("championflag",10);
		
	}
	
	public void nz2f () {
		
		PlayerPrefs.SetInt ("championflag",11);
		
	}
	
	public void nz3f () {
		
		PlayerPrefs.SetInt ("championflag",12);
		
	}
	public void nznorthf () {
		
		PlayerPrefs.SetInt ("championflag",1);
		
	}
	
	public void nzsouthf () {
		
		PlayerPrefs.SetInt ("championflag",2);
		
	}
	
	public void nzbosf () {
		
		PlayerPrefs.SetInt ("championflag",4);
		
	}
	
	public void nzgpf () {
		
		PlayerPrefs.SetInt ("championflag",3);
		
	}
	public void nzinvitationf () {
		
		PlayerPrefs.SetInt ("championflag",5);
		
	}
	
	public void nzminipointsf () {
		
		PlayerPrefs.SetInt ("championflag",6);
		
	}
	
	public void nzminichampf () {
		
		PlayerPrefs.SetInt ("championflag",7);
		
	}
	
	public void nznationalpointsf () {
		
		PlayerPrefs.SetInt ("championflag",8);
		
	}
	
	public void nznationalchampf () {
		
		PlayerPrefs.SetInt ("championflag",9);
		
	}
	public void noflag () {
		
		PlayerPrefs.SetInt ("championflag",0);
		
	}
	/// <summary>
	/// easy, medium and hard only stage a level in the field and swap to the confirm panel. Nothing
	/// is saved until deletestatschangelevel runs, and continuethesame swaps the panels back while
	/// the staged value stays in level.
	/// </summary>
	public void easy () {
		
		alloptions.SetActive (false);
		deletestatslevels.SetActive (true);
		level = 1;
		
	}
	
	public void medium () {
		
		alloptions.SetActive (false);
		deletestatslevels.SetActive (true);
		level = 2;
		
	}
	
	public void hard () {
		
		alloptions.SetActive (false);
		deletestatslevels.SetActive (true);
		level = 3;
		
	}
	
	/// <summary>
	/// DeleteAll removes every saved key, including unlocks, liveries and sound settings, before
	/// the staged level is written back. Reloading the current scene then runs Start again with
	/// these values.
	/// </summary>
	public void deletestatschangelevel () {
		
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat ("level", level);
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	public void continuethesame () {
		
		deletestatslevels.SetActive (false);
		alloptions.SetActive (true);
		
	}
	
	
}
