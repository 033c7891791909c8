/*
 * Handles pausing and leaving a race, and loads the race mode, championship number and win streak
 * from PlayerPrefs at start. Pause works as a toggle: one call freezes time, mutes audio, stops
 * the chase camera and shows the menus for the current mode, and the next call undoes all of it.
 * Restart only sets a flag, and Update then reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour {

	public GameObject MainMenu;
	public GameObject nextrace;
	public GameObject restart;
	public GameObject champtable;
	public GameObject posrace;
	public GameObject retire;
	public GameObject chase;
	public bool Paused;
	public int menunumber;
	public bool bangers = true;
	public int restartC;
	public bool restartbool;
	public bool letdadwin;
	public int streak;
	public bool rebel;
	public bool nz;
	public int mode; // 0 for quickrace, 1 for championship
	public int championshipnumber;


	void Start () {
		championshipnumber = PlayerPrefs.GetInt("championshipnumber");
        // Marks a race as under way. Only MainMenubt writes this key back to 0.
        PlayerPrefs.SetInt("Penalty", 1);
        mode = PlayerPrefs.GetInt("mode");
		streak = PlayerPrefs.GetInt("wf");
		Time.timeScale = 1.0F;
		AudioListener.volume = 1f;
		restartC = PlayerPrefs.GetInt("restart");
	}

	void Update () {
		if (restartbool == true) {
			// Unless letdadwin is set, each restart adds one to the stored "restart" counter. It
			// is saved at once because the scene reload comes right after.
			if (letdadwin == false) {
				restartC += 1;
				PlayerPrefs.SetInt("restart", restartC);
				PlayerPrefs.Save ();
			}
			menunumber = 0;
			Paused = false;
			Time.timeScale = 1.0F;
			AudioListener.volume = 1f;
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	public void Pause()
	{
		// The counter alternates the calls: 1 pauses, and 2 resumes and resets it to 0.
		menunumber += 1;
		if (menunumber == 1) {
			Paused = true;
			if (mode == 0) {
				MainMenu.SetActive (true);
			}
			posrace.SetActive (false);
			Time.timeScale = 0.0F;
			chase.GetComponent<VehicleCameraFollow> ().paused = true;
			AudioListener.volume = 0f;
			if (mode == 1) {
				retire.SetActive (true);
				champtable.SetActive (true);
			}
			if (mode == 0) {
				restart.SetActive (true);
			}
		}
		if (menunumber == 2) {
			Paused = false;
			Time.timeScale = 1.0F;
			chase.GetComponent<VehicleCameraFollow> ().paused = false;
			AudioListener.volume = 1f;
			MainMenu.SetActive (false);
			champtable.SetActive (false);
			nextrace.SetActive (false);
			restart.SetActive (false);
			posrace.SetActive (true);
			menunumber = 0;
			if (rebel == true) {
				nextrace.SetActive (false);
			}
			if (mode == 1) {
			retire.SetActive (false);
			}
		}
	}

	public void Restart(){
		restartbool = true;
	}
	public void MainMenubt (){
        // Clearing this key keeps PenaltyForNotExiting from taking points on the next load.
        PlayerPrefs.SetInt("Penalty", 0);
        PlayerPrefs.SetFloat("positionKey", 160); 
        Paused = false;
		PlayerPrefs.SetInt("wf", 0);
		Time.timeScale = 1.0F;
		AudioListener.volume = 1f;
		Application.LoadLevel("NZsUnleashedMainMenu");
	}

}
