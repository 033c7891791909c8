/*
 * Runs an intro sequence on two timers. timermb picks which of three screens is shown, and timerm
 * rotates seven cameras in five-second slots. In rebel mode, the second screen is skipped and the
 * scene switches to RebelMainMenu at 2.9 seconds. LoadMenu and LoadLoch are public entry points
 * that load other scenes.
 */
using UnityEngine;

public class Intro : MonoBehaviour 
{

	public float timerm;
	public float timermb;
		
	public Camera Camera1;
	public Camera Camera2;
	public Camera Camera3;
	public Camera Camera4;
	public Camera Camera5;
	public Camera Camera6;
	public Camera Camera7;

	public GameObject screen1;	
	public GameObject screen2;
	public GameObject screen3;
	public GameObject loading;

	public bool screen1a;	
	public bool screen2a;
	public bool screen3a;
	
	public bool rebel;

	public GameObject messageoff;
	public GameObject musicoff;
				
		// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The screen flags are set further down, so each screen change shows up one frame after
		// timermb crosses its boundary.
		if (screen1a) {

			if(rebel == true){
				messageoff.SetActive(false);
				musicoff.SetActive(false);
			}
			
			screen1.SetActive (true);
			screen2.SetActive (false);
			screen3.SetActive (false);
						}

		// At 2.9 seconds, this fires before the 3-second switch to screen2 could happen.
		if (timermb >= 2.9f && rebel == true) {
			Application.LoadLevel("RebelMainMenu");		
				}

		if (screen2a) {
			screen1.SetActive (false);
			screen2.SetActive (true);
			screen3.SetActive (false);
		}

		if (screen3a) {
			screen1.SetActive (false);
			screen2.SetActive (false);
			screen3.SetActive (true);
						}


		// Both timers grow by the frame time; only timerm is ever wound back.
		timerm += Time.deltaTime;
		timermb += Time.deltaTime;

		if (timermb >= 0 && timermb < 3) {
								screen1a = true;
									screen2a = false;
									screen3a = false;
						}

		// With rebel set, this never fires, so screen1 stays up until the load.
		if (timermb >= 3 && timermb < 10 && rebel == false) {
			screen1a = false;
			screen2a = true;
			screen3a = false;
		}

		if (timermb >= 10){
			screen1a = false;
			screen2a = false;
			screen3a = true;
		}

		// Each five-second slot turns on one camera and turns off the other six. For example,
		// timerm 12.3 falls in the 10 to 15 slot and uses Camera3.
		if (timerm >= 0 && timerm < 5) {
			Camera1.enabled = true;
			Camera2.enabled = false;
			Camera3.enabled = false;
			Camera4.enabled = false;
			Camera5.enabled = false;
			Camera6.enabled = false;
			Camera7.enabled = false;
		}

		if (timerm >= 5 && timerm < 10) {
			Camera1.enabled = false;
			Camera2.enabled = true;
			Camera3.enabled = false;
			Camera4.enabled = false;
			Camera5.enabled = false;
			Camera6.enabled = false;
			Camera7.enabled = false;
		}

		if (timerm >= 10 && timerm < 15) {
			Camera1.enabled = false;
			Camera2.enabled = false;
			Camera3.enabled = true;
			Camera4.enabled = false;
			Camera5.enabled = false;
			Camera6.enabled = false;
			Camera7.enabled = false;
		}

		if (timerm >= 15 && timerm < 20) {
			Camera1.enabled = false;
			Camera2.enabled = false;
			Camera3.enabled = false;
			Camera4.enabled = true;
			Camera5.enabled = false;
			Camera6.enabled = false;
			Camera7.enabled = false;
		}

		if (timerm >= 20 && timerm < 25) {
			Camera1.enabled = false;
			Camera2.enabled = false;
			Camera3.enabled = false;
			Camera4.enabled = false;
			Camera5.enabled = true;
			Camera6.enabled = false;
			Camera7.enabled = false;
		}

		if (timerm >= 25 && timerm < 30) {
			Camera1.enabled = false;
			Camera2.enabled = false;
			Camera3.enabled = false;
			Camera4.enabled = false;
			Camera5.enabled = false;
			Camera6.enabled = true;
			Camera7.enabled = false;
		}

		if (timerm >= 30 && timerm < 35) {
			Camera1.enabled = false;
			Camera2.enabled = false;
			Camera3.enabled = false;
			Camera4.enabled = false;
			Camera5.enabled = false;
			Camera6.enabled = false;
			Camera7.enabled = true;
		}
		// Once Camera7 has had its five seconds, resets to 5 rather than 0, so after the first pass
		// the loop skips Camera1 and cycles cameras 2 to 7.
		if (timerm >= 35) {
			timerm = 5f;
		}
	}

	/// <summary>
	/// Shows the loading object before the load call, so it is visible while the menu scene loads.
	/// </summary>
	public void LoadMenu()
	{
		loading.SetActive(true);
		Application.LoadLevel("BangersUnlimited2MainMenu");
	}

	public void LoadLoch()
	{
		Application.LoadLevel("lochgelly");
	}
}
