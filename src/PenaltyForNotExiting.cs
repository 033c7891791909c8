/*
 * Punishes leaving a championship race without going back through the pause menu's main-menu
 * button, and otherwise reminds the player to exit properly. At start it reads the stored
 * "Penalty" flag, which a race sets to 1 and the main-menu exit clears to 0, along with the
 * current championship number. On the first frame with the flag set, 16 points come off the human
 * car's total for that championship, and the flag is written back to 0. The message then blinks on
 * a two-second cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class PenaltyForNotExiting : MonoBehaviour {
	public Text message;
	public int penalty;
	public GameObject penaltysound;
	public float flash;
	public int championshipnumber;
	public int playerscore;
	public bool penaltygiven;

	// Use this for initialization
	void Start () {
		// This value is read only once. The field stays at its loaded value for the life of the
		// object, even after the stored key is reset.
		penalty = PlayerPrefs.GetInt("Penalty");
		if (penalty == 1) {
			penaltygiven = true;
		}
		championshipnumber = PlayerPrefs.GetInt("championshipnumber");
	}
	
	// Update is called once per frame
	void Update () {
		// Time runs at normal speed on every frame, whatever another script may have set.
		Time.timeScale = 1f;
		// Each branch runs at most once, because penaltygiven is cleared right after. Only
		// championships 1 to 12 take points. The result has no floor, so a score of 10 becomes -6,
		// and a score of 40 becomes 24. With championship 0 no points are taken.
		if (championshipnumber == 1 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-1-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-1-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 2 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-2-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-2-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 3 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-3-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-3-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 4 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-4-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-4-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 5 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-5-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-5-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 6 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-6-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-6-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 7 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-7-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-7-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 8 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-8-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-8-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 9 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-9-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-9-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 10 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-10-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-10-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 11 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-11-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-11-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		if (championshipnumber == 12 && penaltygiven) {
			playerscore = PlayerPrefs.GetInt ("ChampionshipPoints-12-HumanCar", 0);
			PlayerPrefs.SetInt ("ChampionshipPoints-12-HumanCar", playerscore - 16);
			penaltygiven = false;
		}
		// The flag is cleared in storage, so the next load of this scene gives no penalty again.
		if (penalty == 1) {
			PlayerPrefs.SetInt("Penalty", 0);
		}

		// flash counts up and wraps to 0 after 2 seconds, so it sweeps across 0 to 2.
		flash += Time.deltaTime;
		if (flash > 2) {
			flash = 0;
		}
		if (penalty == 0) {
			message.color = Color.black;
			message.text = "Make Sure You Exit The Game Properly";
		}
		// Outside a championship a penalty shows no message. Inside one, the warning shows while
		// flash is above 1 and the text is blank below it, so it blinks one second on and one
		// second off.
		if (penalty == 1 && championshipnumber > 0 ) {
			if (flash > 1) {
				message.color = Color.red;
				message.text = "You Didn't Exit The Game Properly. You Have Been Penalized";
				penaltysound.SetActive (true);
			}
			if (flash < 1) {
				message.text = string.Empty;
			}
		}
	}
}
